/*
 * Shows an about dialog. The constructor builds a fixed set of labels, link labels and one button,
 * then replaces the placeholder version text with the running application's product version. Link
 * clicks either start a mail link or show an info box.
 */
namespace Wellalix.Tools.RegxTools {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Wellalix.Tools.RegxTools.Controls;
    using System.Drawing;
    using System.Windows.Forms;

    public class AboutForm : Wellalix.Tools.RegxTools.BaseInfoForm {
        private IContainer components;
        private HtmlLinkLabel htmlLinkLabel1;
        private Button cmdOK;
        private HtmlLinkLabel lblDonators;
        private LinkLabel lblName;
        private Label lblTitle;
        private Label lblVersion;
        private ComponentResourceManager manager;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblName = new LinkLabel();
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.cmdOK = new Button();
            this.lblDonators = new HtmlLinkLabel();
            this.htmlLinkLabel1 = new HtmlLinkLabel();
            base.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(60, 0x30);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x1f, 13);
            this.lblName.TabIndex = 13;
            this.lblName.TabStop = true;
            this.lblName.Text = "张三";
            this.lblName.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblName_LinkClicked);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(60, 0x10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0x5d, 13);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "DotNet RegexEdit";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(60, 0x1d);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(0x3d, 13);
            this.lblVersion.TabIndex = 14;
            this.lblVersion.Text = "Version 1.0";
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.DialogResult = DialogResult.Cancel;
            this.cmdOK.FlatStyle = FlatStyle.System;
            this.cmdOK.Location = new Point(0xd0, 0xe8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(0x4b, 0x17);
            this.cmdOK.TabIndex = 15;
            this.cmdOK.Text = "确　定";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.lblDonators.Location = new Point(0x1f, 0x89);
            this.lblDonators.Name = "lblDonators";
            this.lblDonators.Size = new Size(0xe4, 70);
            this.lblDonators.TabIndex = 0x11;
            this.lblDonators.Text = " <a href=\"http://support.example/\">技术支持，更新</a>";
            this.lblDonators.UseCompatibleTextRendering = true;
            this.lblDonators.HtmlLinkClicked += new HtmlLinkClickedEventHandler(this.lblDonators_HtmlLinkClicked);
            this.htmlLinkLabel1.Location = new Point(0x36, 0x4b);
            this.htmlLinkLabel1.Name = "htmlLinkLabel1";
            this.htmlLinkLabel1.Size = new Size(0x91, 0x16);
            this.htmlLinkLabel1.TabIndex = 0x12;
            this.htmlLinkLabel1.Text = " <a href=\"http://home.example\">http://home.example</a>";
            this.htmlLinkLabel1.UseCompatibleTextRendering = true;
            base.AcceptButton = this.cmdOK;
            base.CancelButton = this.cmdOK;
            base.ClientSize = new Size(0x126, 0x10c);
            base.Controls.Add(this.htmlLinkLabel1);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.lblDonators);
            base.Name = "AboutForm";
            base.ShowInTaskbar = false;
            this.Text = "关于...";
            base.Controls.SetChildIndex(this.lblDonators, 0);
            base.Controls.SetChildIndex(this.lblVersion, 0);
            base.Controls.SetChildIndex(this.lblTitle, 0);
            base.Controls.SetChildIndex(this.lblName, 0);
            base.Controls.SetChildIndex(this.cmdOK, 0);
            base.Controls.SetChildIndex(this.htmlLinkLabel1, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public AboutForm() {
            this.InitializeComponent();
            // Runs after InitializeComponent so that the product version overwrites the
            // placeholder text set there.
            this.lblVersion.Text = Application.ProductVersion.ToString();
        }

        private void lblDonators_HtmlLinkClicked(object sender, HtmlLinkClickedEventArgs e) {
            // Only the "thanks" href is handled here; for any other href, Handled is left unset.
            if (e.Href == "thanks") {
                Util.ShowInfoMessageBox("Friends", "..");
                e.Handled = true;
            }
        }

        private void lblName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("mailto:author@home.example");
        }

        private void cmdOK_Click(object sender, EventArgs e) {
        }
    }
}
