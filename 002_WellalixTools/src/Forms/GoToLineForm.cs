/*
 * Builds a modal dialog around the editor that is selected at construction. The label shows the
 * range from 1 to the line count, and the text box starts at the caret's line shown one-based. OK
 * converts a valid entry back to zero-based for GoToLine.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Forms
{
	/// <summary>
	/// Asks for a line number of the selected document and moves the caret to that line.
	/// </summary>
	public class GoToLineForm : Form
	{
		private Button btnCancel;
		private Button btnOK;
		private IEditor _editor;
		private Label lblLine;
		private TextBox txtLine;

		public GoToLineForm(ServiceContainer serviceContainer)
		{
			// The editor is captured once and must not be null, since the next lines read its
			// lines and position.
			_editor = ((IEditorContainer) serviceContainer.GetService(typeof(IEditorContainer))).SelectedEditor;
			InitializeComponent();
			lblLine.Text = string.Format("行号 (1 - {0}):", _editor.Lines.Length);
			txtLine.Text = (_editor.Position.Line + 1).ToString();
		}

		private void InitializeComponent()
		{
			this.lblLine = new Label();
			this.txtLine = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblLine.Location = new System.Drawing.Point(12, 12);
			this.lblLine.Size = new System.Drawing.Size(236, 18);
			this.txtLine.Location = new System.Drawing.Point(12, 34);
			this.txtLine.Size = new System.Drawing.Size(236, 21);
			this.btnOK.Location = new System.Drawing.Point(92, 66);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "确定";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(173, 66);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "取消";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 100);
			this.Controls.AddRange(new Control[] { this.lblLine, this.txtLine, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "转到行";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Moves to the line and closes; a number outside the document is refused and the form stays.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			int line;
			// For example, with 50 lines, "abc", "0" and "51" are refused with a warning, while
			// "50" passes.
			if (!int.TryParse(txtLine.Text, out line) || line < 1 || line > _editor.Lines.Length)
			{
				MessageBox.Show(string.Format("请输入 1 到 {0} 之间的行号。", _editor.Lines.Length), "转到行", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			_editor.GoToLine(line - 1);
			// Setting DialogResult closes the modal form with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
