/*
 * A dialog that downloads a web page's text from a typed address and opens it in a new editor tab.
 * The text is loaded through the editor container, so the tab is captioned with the address and
 * shown with HTML highlighting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Wellalix.Tools.RegxTools.Services;
namespace Wellalix.Tools.RegxTools
{
    public class OpenUrlForm : Form
    {
        #region 生成代码
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mainPnl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.GroupBox groupBox1;
        #endregion

        public OpenUrlForm()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {            
            // Disabled while the blocking download runs, and re-enabled only on failure.
            btnOpen.Enabled = false;
            string url = txtURL.Text;
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
            {
                url = "http://" + url;
            }
            string charset;
            string text = string.Empty;
            #region
            // If the download or the load throws, no tab is opened and the error message shows the
            // address as requested, including any added scheme; the dialog stays open with the
            // button enabled again, so the address can be corrected.
            try
            {
                text = PageUtil.GetPageText(url, out charset);
                ServiceManager.EditorContainer.LoadText(url, text);
                Close();
                // Marks success after the tab has been opened.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception eee)
            {
                Util.ShowErrorMessageBox("打开网址'{0}'时出现错误 :\n\n{1}", new string[] { url, eee.Message });
                btnOpen.Enabled = true;
                // The button's own DialogResult.OK would close the modal dialog; resetting to None
                // cancels that.
                this.DialogResult = DialogResult.None;
            }
            #endregion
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
            this.mainPnl = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.mainPnl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPnl
            // 
            this.mainPnl.Controls.Add(this.groupBox1);
            this.mainPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPnl.Location = new System.Drawing.Point(0, 0);
            this.mainPnl.Name = "mainPnl";
            this.mainPnl.Size = new System.Drawing.Size(442, 78);
            this.mainPnl.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnOpen);
            this.groupBox1.Controls.Add(this.txtURL);
            this.groupBox1.Location = new System.Drawing.Point(9, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(427, 65);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "网址：";
            // 
            // btnOpen
            // 
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpen.Location = new System.Drawing.Point(333, 22);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打 开(&enter)";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(65, 24);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(244, 21);
            this.txtURL.TabIndex = 0;
            // 
            // OpenUrlForm
            // 
            this.AcceptButton = this.btnOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 78);
            this.Controls.Add(this.mainPnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "OpenUrlForm";
            this.Text = "打开网址";
            this.mainPnl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
