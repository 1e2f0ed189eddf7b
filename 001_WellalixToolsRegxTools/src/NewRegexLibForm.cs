/*
 * A small dialog that asks for a name for a new regex library. The caller reads RegexLibName after
 * the dialog closes, and can retitle the window through FormTitle.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace Wellalix.Tools.RegxTools
{
    public class NewRegexLibForm : System.Windows.Forms.Form
    {
        #region  Designer generated code

        private System.ComponentModel.IContainer components;

        private Button button2;
        private TextBox txtName;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button2 = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(205, 22);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "确定";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(12, 24);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(176, 21);
            this.txtName.TabIndex = 2;
            // 
            // NewRegexLibForm
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 76);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewRegexLibForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建正则库";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        
        #endregion

        public NewRegexLibForm()
        {
            InitializeComponent();
        }
        public string RegexLibName
        {
            get
            {
                return txtName.Text;
            }
        }

        public string FormTitle
        {
            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// The OK button already sets DialogResult.OK before this Click handler runs. If the name
        /// contains a character invalid in file names, the handler overrides the result to No, so
        /// the dialog closes with No. One message is shown for each distinct invalid character
        /// found. An empty name passes.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            char[] cc = System.IO.Path.GetInvalidFileNameChars();
            foreach (char c in cc)
            {
                if (RegexLibName.IndexOf(c) != -1)
                {
                    string msg = string.Format("字符'{0}'无效！", c);
                    MessageBox.Show(msg);
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }

        }
    }
}
