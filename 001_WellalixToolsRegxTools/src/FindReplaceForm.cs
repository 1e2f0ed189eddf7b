/*
 * A find and replace dialog that gathers the search text, the replacement and three options, then
 * hands each request to ServiceManager.FindReplace. Every button first runs CheckPattern, which
 * stops on empty text and reports an invalid regular expression, and results come back as a bool
 * or a count that the form turns into a message box. ShowFor switches the replace controls on or
 * off before showing the window, and a close by the user only hides it, so the same instance and
 * its typed text are reused.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// The find and replace window. It belongs to the main form, so closing it only hides it.
    /// </summary>
    public class FindReplaceForm : Form
    {
        private Label lblFind;
        private TextBox txtFind;
        private Label lblReplace;
        private TextBox txtReplace;
        private CheckBox chkMatchCase;
        private CheckBox chkWholeWord;
        private CheckBox chkRegex;
        private Button btnFindNext;
        private Button btnReplace;
        private Button btnReplaceAll;
        private Button btnClose;

        public FindReplaceForm()
        {
            InitializeComponent();
        }

        public string FindText
        {
            get { return txtFind.Text; }
            set { txtFind.Text = value; }
        }

        public string ReplaceText
        {
            get { return txtReplace.Text; }
            set { txtReplace.Text = value; }
        }

        public bool MatchCase
        {
            get { return chkMatchCase.Checked; }
            set { chkMatchCase.Checked = value; }
        }

        public bool WholeWord
        {
            get { return chkWholeWord.Checked; }
            set { chkWholeWord.Checked = value; }
        }

        public bool UseRegex
        {
            get { return chkRegex.Checked; }
            set { chkRegex.Checked = value; }
        }

        /// <summary>
        /// Shows the window for finding, or with the replace row and buttons for replacing.
        /// </summary>
        public void ShowFor(bool replace)
        {
            Text = replace ? "替换" : "查找";
            lblReplace.Visible = replace;
            txtReplace.Visible = replace;
            btnReplace.Visible = replace;
            btnReplaceAll.Visible = replace;
            Show();
            Activate();
            txtFind.Focus();
            txtFind.SelectAll();
        }

        /// <summary>
        /// Finds the next match with the window's text and options, and says so when there is none.
        /// </summary>
        internal void FindNext()
        {
            // The && short-circuits, so the find service is never called when CheckPattern fails,
            // and the not-found message appears only when a valid pattern was searched and not
            // found.
            if (CheckPattern() && !ServiceManager.FindReplace.Find(FindText, MatchCase, WholeWord, UseRegex))
            {
                ShowNotFound();
            }
        }

        /// <summary>
        /// False when there is no find text, or (after saying so) when it is not a valid regular expression.
        /// </summary>
        private bool CheckPattern()
        {
            // Empty text returns false without a message, so pressing Find with an empty box does
            // nothing.
            if (FindText.Length == 0)
            {
                return false;
            }
            if (UseRegex)
            {
                try
                {
                    // The Regex is built only to test the syntax and is then dropped; its
                    // constructor throws ArgumentException on a malformed pattern, such as an
                    // unclosed bracket.
                    new Regex(FindText);
                }
                catch (ArgumentException ex)
                {
                    Util.ShowErrorMessageBox("正则表达式有误：{0}", ex.Message);
                    return false;
                }
            }
            return true;
        }

        private void ShowNotFound()
        {
            Util.ShowInfoMessageBox(Text, string.Format("找不到\"{0}\"。", FindText));
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            FindNext();
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (CheckPattern() && !ServiceManager.FindReplace.Replace(FindText, ReplaceText, MatchCase, WholeWord, UseRegex))
            {
                ShowNotFound();
            }
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            if (!CheckPattern())
            {
                return;
            }
            int count = ServiceManager.FindReplace.ReplaceAll(FindText, ReplaceText, MatchCase, WholeWord, UseRegex);
            // A count of 0 gets the same not-found message as Find; any other count is reported,
            // so three replacements show 已替换 3 处。
            if (count == 0)
            {
                ShowNotFound();
            }
            else
            {
                Util.ShowInfoMessageBox(Text, string.Format("已替换 {0} 处。", count));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The main form shows the same window again, so the close box only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            // The base call comes after Cancel is set, so FormClosing handlers already see the
            // close cancelled; closes for other reasons, such as the application exiting, go
            // through.
            base.OnFormClosing(e);
        }

        private void InitializeComponent()
        {
            lblFind = new Label();
            txtFind = new TextBox();
            lblReplace = new Label();
            txtReplace = new TextBox();
            chkMatchCase = new CheckBox();
            chkWholeWord = new CheckBox();
            chkRegex = new CheckBox();
            btnFindNext = new Button();
            btnReplace = new Button();
            btnReplaceAll = new Button();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lblFind
            // 
            lblFind.AutoSize = true;
            lblFind.Location = new Point(12, 15);
            lblFind.Name = "lblFind";
            lblFind.TabIndex = 0;
            lblFind.Text = "查找内容(&N):";
            // 
            // txtFind
            // 
            txtFind.Location = new Point(95, 12);
            txtFind.Name = "txtFind";
            txtFind.Size = new Size(215, 21);
            txtFind.TabIndex = 1;
            // 
            // lblReplace
            // 
            lblReplace.AutoSize = true;
            lblReplace.Location = new Point(12, 44);
            lblReplace.Name = "lblReplace";
            lblReplace.TabIndex = 2;
            lblReplace.Text = "替换为(&P):";
            // 
            // txtReplace
            // 
            txtReplace.Location = new Point(95, 41);
            txtReplace.Name = "txtReplace";
            txtReplace.Size = new Size(215, 21);
            txtReplace.TabIndex = 3;
            // 
            // chkMatchCase
            // 
            chkMatchCase.AutoSize = true;
            chkMatchCase.Location = new Point(12, 74);
            chkMatchCase.Name = "chkMatchCase";
            chkMatchCase.TabIndex = 4;
            chkMatchCase.Text = "区分大小写(&C)";
            // 
            // chkWholeWord
            // 
            chkWholeWord.AutoSize = true;
            chkWholeWord.Location = new Point(12, 98);
            chkWholeWord.Name = "chkWholeWord";
            chkWholeWord.TabIndex = 5;
            chkWholeWord.Text = "全字匹配(&W)";
            // 
            // chkRegex
            // 
            chkRegex.AutoSize = true;
            chkRegex.Location = new Point(150, 74);
            chkRegex.Name = "chkRegex";
            chkRegex.TabIndex = 6;
            chkRegex.Text = "使用正则表达式(&E)";
            // 
            // btnFindNext
            // 
            btnFindNext.Location = new Point(322, 10);
            btnFindNext.Name = "btnFindNext";
            btnFindNext.Size = new Size(95, 23);
            btnFindNext.TabIndex = 7;
            btnFindNext.Text = "查找下一个(&F)";
            btnFindNext.Click += new EventHandler(btnFindNext_Click);
            // 
            // btnReplace
            // 
            btnReplace.Location = new Point(322, 39);
            btnReplace.Name = "btnReplace";
            btnReplace.Size = new Size(95, 23);
            btnReplace.TabIndex = 8;
            btnReplace.Text = "替换(&R)";
            btnReplace.Click += new EventHandler(btnReplace_Click);
            // 
            // btnReplaceAll
            // 
            btnReplaceAll.Location = new Point(322, 68);
            btnReplaceAll.Name = "btnReplaceAll";
            btnReplaceAll.Size = new Size(95, 23);
            btnReplaceAll.TabIndex = 9;
            btnReplaceAll.Text = "全部替换(&A)";
            btnReplaceAll.Click += new EventHandler(btnReplaceAll_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new Point(322, 97);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(95, 23);
            btnClose.TabIndex = 10;
            btnClose.Text = "关闭";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // FindReplaceForm
            // 
            AcceptButton = btnFindNext;
            CancelButton = btnClose;
            ClientSize = new Size(429, 132);
            Controls.Add(lblFind);
            Controls.Add(txtFind);
            Controls.Add(lblReplace);
            Controls.Add(txtReplace);
            Controls.Add(chkMatchCase);
            Controls.Add(chkWholeWord);
            Controls.Add(chkRegex);
            Controls.Add(btnFindNext);
            Controls.Add(btnReplace);
            Controls.Add(btnReplaceAll);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FindReplaceForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "查找";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
