/*
 * Shows a C# snippet built from a regular expression in a read-only, non-wrapping monospace box.
 * The caller sets Pattern, which replaces the whole text each time, and the Close button or Escape
 * ends the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Forms
{
    /// <summary>
    /// Shows C# code that matches with a given pattern, in a read-only box to copy from.
    /// </summary>
    public class BuildRegexCodeForm : Form
    {
        private TextBox txtCode;
        private Panel pnlButtons;
        private Button btnClose;

        public BuildRegexCodeForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtCode = new TextBox();
            this.pnlButtons = new Panel();
            this.btnClose = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            this.txtCode.BackColor = SystemColors.Window;
            this.txtCode.Dock = DockStyle.Fill;
            this.txtCode.Font = new Font("Courier New", 9F);
            this.txtCode.Multiline = true;
            this.txtCode.ReadOnly = true;
            this.txtCode.ScrollBars = ScrollBars.Both;
            this.txtCode.TabIndex = 0;
            this.txtCode.WordWrap = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(433, 6);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new Size(520, 35);
            // 
            // BuildRegexCodeForm
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 300);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "BuildRegexCodeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "生成代码";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the box with the code; the pattern goes in as a verbatim string, quotes doubled.
        /// </summary>
        public string Pattern
        {
            set
            {
                // Inside a verbatim string only quotes need escaping, so the pattern a"b is
                // written as @"a""b" and backslashes are left as typed.
                string[] lines = {
                    "using System;",
                    "using System.Text.RegularExpressions;",
                    "",
                    "string input = \"\";",
                    "Regex regex = new Regex(@\"" + value.Replace("\"", "\"\"") + "\");",
                    "foreach (Match match in regex.Matches(input))",
                    "{",
                    "    Console.WriteLine(match.Value);",
                    "}"
                };
                // A multiline TextBox breaks lines only on CRLF, so the lines are joined with
                // \r\n.
                txtCode.Text = string.Join("\r\n", lines);
            }
        }
    }
}
