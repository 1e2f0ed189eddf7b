using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Languages;
using Wellalix.Tools.RegxTools.Services;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// The tab control of the open documents, one CodeTabPage each.
    /// </summary>
    public class CodeTabControl : TabControl, IEditorContainer
    {
        /// <summary>
        /// The editor SelectedEditorChanged last reported, so the event is raised once per change.
        /// </summary>
        private IEditor _lastSelectedEditor;

        public event EditorEventHandler EditorClosed;
        public event EditorEventHandler EditorClosing;
        public event EditorEventHandler FileLoaded;
        public event EditorEventHandler FileLoading;
        public event EventHandler SelectedEditorChanged;

        /// <summary>
        /// Null when no page is open (Mono's TabControl can keep index 0 with no pages).
        /// </summary>
        public new CodeTabPage SelectedTab
        {
            get { return TabPages.Count == 0 ? null : (CodeTabPage)base.SelectedTab; }
        }

        public IEditor SelectedEditor
        {
            get { return SelectedTab; }
            set { base.SelectedTab = (CodeTabPage)value; }
        }

        public int Count
        {
            get { return TabPages.Count; }
        }

        public IEditor this[int index]
        {
            get { return (IEditor)TabPages[index]; }
        }

        public int IndexOf(IEditor editor)
        {
            return TabPages.IndexOf((TabPage)editor);
        }

        /// <summary>
        /// Enumerates a copy of the pages, so editors can be closed while enumerating.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new ArrayList(TabPages).GetEnumerator();
        }

        /// <summary>
        /// Opens the file in a new tab, with the language registered for its extension, and
        /// selects it. A template's first save goes through Save As.
        /// </summary>
        public IEditor LoadFile(FileInfo file, bool isTemplate)
        {
            CodeTabPage page = new CodeTabPage();
            Raise(FileLoading, page);
            page.LoadFile(file.FullName);
            ((IEditor)page).IsTemplate = isTemplate;
            ILanguage language = ((LanguageManager)ServiceManager.LanguageManager).GetLanguageForFile(file);
            if (language != null)
            {
                page.Language = language;
            }
            return Add(page);
        }

        public IEditor LoadText(string title, string text)
        {
            CodeTabPage page = new CodeTabPage();
            Raise(FileLoading, page);
            page.LoadText(title, text);
            return Add(page);
        }

        /// <summary>
        /// Opens every snippet of the project, adds the project's references that the settings
        /// lack, and selects the snippet that was selected when the project was saved.
        /// </summary>
        public void LoadProject(FileInfo file)
        {
            SnippetProject project = SnippetProject.Load(file.FullName);
            ServiceManager.Settings.References.AddRange(project.References);
            int first = Count;
            foreach (SnippetInfo info in project.Infos)
            {
                LoadFile(new FileInfo(info.Filename), false);
            }
            if (project.SelectedIndex >= 0 && first + project.SelectedIndex < Count)
            {
                SelectedIndex = first + project.SelectedIndex;
            }
        }

        /// <summary>
        /// Asks to save a modified document first; Cancel, or a save that fails, keeps it open and
        /// gives false.
        /// </summary>
        public bool Close(IEditor editor)
        {
            CodeTabPage page = (CodeTabPage)editor;
            if (editor.Modified)
            {
                DialogResult result = Util.ShowQuestionMessageBox("保存文件", "'{0}' 已修改，是否保存？", true, page.Text.TrimEnd(' ', '*'));
                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !editor.Save()))
                {
                    return false;
                }
            }
            Raise(EditorClosing, editor);
            // Mono's TabControl does not show a page it selects itself when the selected one is
            // removed, so the tab that takes its place, or else the one before, is selected first;
            // disposing the page moves the focus to the tab control, so it goes back to the editor.
            if (page == base.SelectedTab && TabPages.Count > 1)
            {
                int index = SelectedIndex;
                SelectedIndex = index + 1 < TabPages.Count ? index + 1 : index - 1;
            }
            TabPages.Remove(page);
            page.Dispose();
            if (SelectedTab != null)
            {
                SelectedTab.SetEditorFocus();
            }
            Raise(EditorClosed, editor);
            OnSelectedEditorChanged();
            return true;
        }

        /// <summary>
        /// Closes every document, stopping at the first one the user keeps open.
        /// </summary>
        public bool CloseAll()
        {
            foreach (IEditor editor in this)
            {
                if (!Close(editor))
                {
                    return false;
                }
            }
            return true;
        }

        private IEditor Add(CodeTabPage page)
        {
            TabPages.Add(page);
            base.SelectedTab = page;
            Raise(FileLoaded, page);
            OnSelectedEditorChanged();
            return page;
        }

        private void Raise(EditorEventHandler handler, IEditor editor)
        {
            if (handler != null)
            {
                handler(this, new EditorEventArgs(editor));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnSelectedEditorChanged();
        }

        private void OnSelectedEditorChanged()
        {
            if (SelectedEditor != _lastSelectedEditor)
            {
                _lastSelectedEditor = SelectedEditor;
                if (SelectedEditorChanged != null)
                {
                    SelectedEditorChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
