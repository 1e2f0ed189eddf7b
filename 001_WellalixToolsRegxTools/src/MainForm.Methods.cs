using System;
using System.Text;
using Wellalix.Tools.RegxTools.Services;
using System.Windows.Forms;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Controls;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Commands;
using Wellalix.Tools.Services;
using Wellalix.Tools.Languages;
using Wellalix.Tools.Configuration;
using System.CodeDom.Compiler;
using System.Drawing;
using System.ComponentModel;
using Wellalix.Tools.RegxTools.Forms;

namespace Wellalix.Tools.RegxTools
{
	partial class MainForm
	{
		#region Control Events

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.lvErrors.SelectedItems.Count > 0)
			{
				// Only the first selected item's text (the description column) is copied.
				Clipboard.SetDataObject(this.lvErrors.SelectedItems[0].Text);
			}
		}

		/// <summary>
		/// A right-click opens the copy menu. Any other button jumps to the error's snippet and
		/// position. Nothing happens when no row is selected.
		/// </summary>
		private void lvErrors_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.lvErrors.SelectedItems.Count == 0)
			{
				return;
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				this.errorsContextMenu.Show(lvErrors, this.lvErrors.PointToClient(Control.MousePosition));
				return;
			}

			// See if we have an error

			try
			{
				ErrorListViewItem item = (ErrorListViewItem)lvErrors.SelectedItems[0];

				// Switching tabs first makes ServiceManager.Editor refer to the snippet that owns
				// the error.
				tabControl.SelectedIndex = item.SnippetIndex;

				CompilerError error = item.CompilerError;

				// Errors without a line number only switch tabs and leave the caret where it is.
				if (error.Line > 0)
				{
					IEditor editor = ServiceManager.Editor;
					int offset = editor.GetOffset(error.Line, error.Column);

					editor.TemporarilyHighlightWord(System.Drawing.SystemColors.HighlightText,
						System.Drawing.SystemColors.Highlight, TimeSpan.FromMilliseconds(500),
						offset);

					editor.Select(offset, 0, true);
					tabControl.SelectedTab.SetEditorFocus();
				}
			}
			catch
			{
				// animating the edit line has crashed Snippy for some users.  Make this not crash, interfere with the rest
				// of the editor interface, etc.  This is in general a great thing, yes?
			}
		}

		/// <summary>
		/// Handles the SelectionChanged event of the current editor. 
		/// </summary>
		private void Editor_SelectionChanged(object sender, System.EventArgs e)
		{
			SetDocumentStateMenus();
			SetLineColPanels();
		}

		/// <summary>
		/// The editor whose SelectionChanged is currently hooked, so it can be unhooked when the
		/// selection moves to another tab.
		/// </summary>
		private IEditor _lastEditor;

		/// <summary>
		/// Update the line and col statusbar panels
		/// </summary>
		private void SetLineColPanels()
		{

			if (ServiceManager.Editor != null)
			{
				DocumentSelection selection = ServiceManager.Editor.Selection;
				// Selection positions are zero-based and are shown one-based. Line 0 is shown as
				// "行 1".
				lineStatusStripLabel.Text = "行 " + (selection.StartPosition.Line + 1).ToString() ;
				colStatusStripLabel.Text = "列 " + (selection.StartPosition.Character + 1).ToString();

			}
		}

		/// <summary>
		/// Handles the EditorClosed event of the editor container.
		/// </summary>
		private void EditorContainer_EditorClosed(object sender, EditorEventArgs e)
		{
			// The document menus are reset only when the last editor has closed.
			if (ServiceManager.EditorContainer.Count == 0)
			{
				SetDocumentMenus();
			}
		}

		/// <summary>
		/// Handles the EditorClosing event of the editor container.
		/// </summary>
		private void EditorContainer_EditorClosing(object sender, EditorEventArgs e)
		{
			lvErrors.Focus(); // otherwise the editor control will throw errors when it has focus and we try to close it.
		}

		/// <summary>
		/// Handles the FileLoaded event of the editor container.
		/// </summary>
		private void EditorContainer_FileLoaded(object sender, EditorEventArgs e)
		{
			ConnectEditor(e.Editor);
			SetDocumentMenus();
		}

		/// <summary>
		/// Connects the given editor to the properties in this window
		/// </summary>
		private void ConnectEditor(IEditor editor)
		{
			if (editor != null)
			{
				editor.SelectionChanged += new System.EventHandler(this.Editor_SelectionChanged);
				SetLineColPanels();
				SetDocumentStateMenus();

			}
		}

		/// <summary>
		/// Handles the SelectedEditorChanged event of the editor container.
		/// </summary>
		private void EditorContainer_SelectedEditorChanged(object sender, System.EventArgs e)
		{
			// Unhooking before hooking means that selecting the same editor again never attaches
			// its handler twice.
			DisconnectEditor(_lastEditor);
			ConnectEditor(ServiceManager.Editor);
			_lastEditor = ServiceManager.Editor;

			if (this.tabControl.SelectedTab != null)
			{
				this.tabControl.SelectedTab.SetEditorFocus();
			}
			SetDocumentMenus();
		}

		/// <summary>
		/// Disconnects the given editor from the properties in this window
		/// </summary>
		private void DisconnectEditor(IEditor editor)
		{
			if (editor != null)
			{
				// Removal works with a new delegate instance because delegates compare by target
				// and method.
				editor.SelectionChanged -= new System.EventHandler(this.Editor_SelectionChanged);
			}
		}

		/// <summary>
		/// Enables the document menu items.
		/// </summary>
		private void SetDocumentMenus()
		{
			// With no document open, the status positions are blanked and the find/replace window
			// is hidden.
			bool docOpen = (ServiceManager.EditorContainer.Count > 0);

			CommandManager cm = ServiceManager.CommandManager;
			IApplication app = (IApplication)this;
			IMenu fileMenu = app.MainMenu.MenuItems["文件(&F)"];

			if (docOpen == false)
			{
				colStatusStripLabel.Text = "";
				lineStatusStripLabel.Text = "";

				Wellalix.Tools.RegxTools.Services.ServiceManager.FindReplace.Visible = false;
			}

			IEditor editor = ServiceManager.Editor;
			SetDocumentStateMenus();
		}

		/// <summary>
		/// Enables the document state menu items (such as cut, copy, etc.)
		/// </summary>
		private void SetDocumentStateMenus()
		{
			CommandManager cm = ServiceManager.CommandManager;

			if (ServiceManager.Editor == null)
			{
				cm[typeof(UndoCommand)].Enabled = false;
				cm[typeof(RedoCommand)].Enabled = false;
				cm[typeof(PasteCommand)].Enabled = false;
				cm[typeof(CutCommand)].Enabled = false;
				cm[typeof(CopyCommand)].Enabled = false;
			}
			else
			{

				cm[typeof(UndoCommand)].Enabled = ServiceManager.Editor.CanUndo;
				cm[typeof(RedoCommand)].Enabled = ServiceManager.Editor.CanRedo;
				cm[typeof(PasteCommand)].Enabled = ServiceManager.Editor.CanPaste;
				// Cut and Copy are enabled whenever an editor exists, whether or not text is
				// selected.
				cm[typeof(CutCommand)].Enabled = true;
				cm[typeof(CopyCommand)].Enabled = true;
			}
		}

		private void caCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.listView1.Items.Count > 0)
			{
				// Copies the value of every listed capture, one per line, not just the selected
				// one.
				StringBuilder sb = new StringBuilder();

				foreach (CaptureListViewItem item in this.listView1.Items)
				{
					sb.AppendFormat("{0}{1}",item.Capture.Value,Environment.NewLine);
				}

				Clipboard.SetDataObject(sb.ToString());
			}
		}
		
		#endregion
	}
}
