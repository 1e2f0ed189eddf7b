/*
 * Dialog that collects a title, a language and a code text. The language list comes from
 * FavoriteForm.CodeLanguages with CSharp preselected, and the caller reads Title, Code and
 * Language after OK. No AcceptButton is set, so Enter types new lines in the code box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fireball.CodeEditor.SyntaxFiles;

namespace Wellalix.Tools.RegxTools.Forms
{
    /// <summary>
    /// Asks for the title, language and text of a code favourite.
    /// </summary>
    public class NewCodeItemForm : Form
    {
        private Label lblTitle;
        private Label lblLanguage;
        private TextBox txtTitle;
        private ComboBox cboLanguage;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;

        public NewCodeItemForm()
        {
            InitializeComponent();
            cboLanguage.Items.AddRange(FavoriteForm.CodeLanguages);
            cboLanguage.SelectedItem = "CSharp";
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblLanguage = new Label();
            this.txtTitle = new TextBox();
            this.cboLanguage = new ComboBox();
            this.txtCode = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(12, 15);
            this.lblTitle.Text = "标题：";
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new Point(290, 15);
            this.lblLanguage.Text = "语言：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(60, 12);
            this.txtTitle.Size = new Size(220, 21);
            this.txtTitle.TabIndex = 0;
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLanguage.Location = new Point(335, 12);
            this.cboLanguage.Size = new Size(125, 20);
            this.cboLanguage.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.AcceptsReturn = true;
            this.txtCode.AcceptsTab = true;
            this.txtCode.Font = new Font("Courier New", 9F);
            this.txtCode.Location = new Point(12, 42);
            this.txtCode.Multiline = true;
            this.txtCode.ScrollBars = ScrollBars.Both;
            this.txtCode.Size = new Size(448, 260);
            this.txtCode.TabIndex = 2;
            this.txtCode.WordWrap = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(304, 312);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(385, 312);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // NewCodeItemForm
            // 
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 347);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "NewCodeItemForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建代码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string Title
        {
            get { return txtTitle.Text; }
        }

        public string Code
        {
            get { return txtCode.Text; }
        }

        public SyntaxLanguage Language
        {
            // Turns the selected text back into the enum by name, so each list entry must be the
            // name of a SyntaxLanguage member.
            get { return (SyntaxLanguage)Enum.Parse(typeof(SyntaxLanguage), (string)cboLanguage.SelectedItem); }
        }
    }
}
