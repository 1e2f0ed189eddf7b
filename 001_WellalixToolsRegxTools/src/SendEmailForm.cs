/*
 * Feedback form: the caller fills Subject and AdditionalBody, and the user types an optional
 * sender address and a body. Send builds a UTF-8 MailMessage to one fixed recipient and sends it
 * with a default-constructed SmtpClient, which takes its host and default sender from
 * configuration. On success the form sets OK and closes. Any exception, including a malformed
 * sender address, shows the innermost exception's message and leaves the form open so the user can
 * correct and retry.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Sends feedback or an error report to the author through the SMTP server of the program's
    /// .exe.config (system.net/mailSettings).
    /// </summary>
    public class SendEmailForm : Form
    {
        /// <summary>
        /// The fixed recipient of every message sent from this form.
        /// </summary>
        private const string AuthorAddress = "author@home.example";

        private System.ComponentModel.IContainer components;
        private Label lblFrom;
        private TextBox txtFrom;
        private Label lblSubject;
        private TextBox txtSubject;
        private Label lblBody;
        private TextBox txtBody;
        private Label lblAdditional;
        private TextBox txtAdditional;
        private Button btnSend;
        private Button btnCancel;

        public SendEmailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Line breaks become spaces, since a mail subject is one line.
        /// </summary>
        public string Subject
        {
            get { return txtSubject.Text; }
            // Each run of CR/LF together with the whitespace around it becomes one space, e.g. "a
            // \r\n\r\n b" becomes "a b". Null is stored as empty.
            set { txtSubject.Text = Regex.Replace(value ?? string.Empty, "\\s*[\\r\\n]+\\s*", " "); }
        }

        /// <summary>
        /// Text sent below the user's text, such as an error report; shown read-only.
        /// </summary>
        public string AdditionalBody
        {
            get { return txtAdditional.Text; }
            set { txtAdditional.Text = value; }
        }

        /// <summary>
        /// Sends the mail and closes the form; a failure is shown and the form stays open. With no
        /// address given, the sender is the config's default.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient())
                {
                    if (txtFrom.Text.Trim().Length > 0)
                    {
                        // A malformed address makes the MailAddress constructor throw, which the
                        // catch below reports.
                        message.From = new MailAddress(txtFrom.Text.Trim());
                    }
                    message.To.Add(AuthorAddress);
                    message.SubjectEncoding = Encoding.UTF8;
                    message.BodyEncoding = Encoding.UTF8;
                    message.Subject = txtSubject.Text;
                    message.Body = txtBody.Text;
                    // Two line breaks separate the user's text from the additional text; nothing
                    // is appended when that text is empty.
                    if (AdditionalBody.Length > 0)
                    {
                        message.Body += Environment.NewLine + Environment.NewLine + AdditionalBody;
                    }
                    client.Send(message);
                }
                this.DialogResult = DialogResult.OK;
                // Close also ends the form when it was shown modelessly, where setting
                // DialogResult alone does not close it.
                Close();
            }
            catch (Exception ex)
            {
                // GetBaseException reaches the innermost exception, so the message names the
                // underlying cause rather than a general send failure.
                Util.ShowErrorMessageBox("发送邮件时出现错误 :\n\n{0}", ex.GetBaseException().Message);
            }
        }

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
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.lblAdditional = new System.Windows.Forms.Label();
            this.txtAdditional = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(65, 12);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "你的邮箱：";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(83, 12);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(357, 21);
            this.txtFrom.TabIndex = 1;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(12, 42);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(41, 12);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "主题：";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(83, 39);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(357, 21);
            this.txtSubject.TabIndex = 3;
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Location = new System.Drawing.Point(12, 69);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(41, 12);
            this.lblBody.TabIndex = 4;
            this.lblBody.Text = "内容：";
            // 
            // txtBody
            // 
            this.txtBody.AcceptsReturn = true;
            this.txtBody.Location = new System.Drawing.Point(83, 66);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Size = new System.Drawing.Size(357, 120);
            this.txtBody.TabIndex = 5;
            // 
            // lblAdditional
            // 
            this.lblAdditional.AutoSize = true;
            this.lblAdditional.Location = new System.Drawing.Point(12, 195);
            this.lblAdditional.Name = "lblAdditional";
            this.lblAdditional.Size = new System.Drawing.Size(65, 12);
            this.lblAdditional.TabIndex = 6;
            this.lblAdditional.Text = "附加信息：";
            // 
            // txtAdditional
            // 
            this.txtAdditional.Location = new System.Drawing.Point(83, 192);
            this.txtAdditional.Multiline = true;
            this.txtAdditional.Name = "txtAdditional";
            this.txtAdditional.ReadOnly = true;
            this.txtAdditional.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtAdditional.Size = new System.Drawing.Size(357, 90);
            this.txtAdditional.TabIndex = 7;
            this.txtAdditional.WordWrap = false;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(284, 292);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 8;
            this.btnSend.Text = "发送(&S)";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SendEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 327);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblBody);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.lblAdditional);
            this.Controls.Add(this.txtAdditional);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendEmailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "反馈";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
