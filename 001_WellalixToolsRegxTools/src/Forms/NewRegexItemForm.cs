/*
 * Dialog that collects a title, a pattern and a description. The caller may set IsEdit and a
 * suggested Title before showing it, then reads Title, Patten and Description after OK. Enter and
 * Escape act as OK and Cancel, and since the multiline boxes do not accept Return, Enter goes to
 * the OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Forms
{
    /// <summary>
    /// Asks for the title, pattern and description of a regular expression favourite.
    /// </summary>
    public class NewRegexItemForm : Form
    {
        private Label lblTitle;
        private Label lblPatten;
        private Label lblDesc;
        private TextBox txtTitle;
        private TextBox txtPatten;
        private TextBox txtDesc;
        private Button btnOK;
        private Button btnCancel;

        public NewRegexItemForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblPatten = new Label();
            this.lblDesc = new Label();
            this.txtTitle = new TextBox();
            this.txtPatten = new TextBox();
            this.txtDesc = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(12, 15);
            this.lblTitle.Text = "标题：";
            this.lblPatten.AutoSize = true;
            this.lblPatten.Location = new Point(12, 45);
            this.lblPatten.Text = "表达式：";
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new Point(12, 155);
            this.lblDesc.Text = "说明：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(70, 12);
            this.txtTitle.Size = new Size(300, 21);
            this.txtTitle.TabIndex = 0;
            // 
            // txtPatten
            // 
            this.txtPatten.Location = new Point(70, 42);
            this.txtPatten.Multiline = true;
            this.txtPatten.ScrollBars = ScrollBars.Vertical;
            this.txtPatten.Size = new Size(300, 100);
            this.txtPatten.TabIndex = 1;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new Point(70, 152);
            this.txtDesc.Multiline = true;
            this.txtDesc.ScrollBars = ScrollBars.Vertical;
            this.txtDesc.Size = new Size(300, 80);
            this.txtDesc.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(214, 244);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(295, 244);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            // 
            // NewRegexItemForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 280);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPatten);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtPatten);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "NewRegexItemForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建正则表达式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only changes the window caption between new and edit.
        /// </summary>
        public bool IsEdit
        {
            set { this.Text = value ? "编辑正则表达式" : "新建正则表达式"; }
        }

        /// <summary>
        /// The item title; a value set beforehand is the suggested title.
        /// </summary>
        public string Title
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }

        public string Patten
        {
            // Read straight from the box, so any line break typed into the pattern stays in it as
            // CRLF.
            get { return txtPatten.Text; }
        }

        public string Description
        {
            get { return txtDesc.Text; }
        }
    }
}
