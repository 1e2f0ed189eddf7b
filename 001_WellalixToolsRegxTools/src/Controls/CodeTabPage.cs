/*
 * Hosts one Fireball code editor inside a tab page and implements the IEditor operations, mostly
 * by passing each call straight to the editor control or its document. Editor options come from
 * ServiceManager.Settings. Each option is applied once in the constructor and again through
 * HandleChangedSetting whenever that setting changes, until Dispose drops the subscription.
 * LoadFile binds the page to a FileInfo, which then drives the tab caption, the syntax
 * highlighting chosen from the extension and the target of Save; LoadText shows unbound HTML text
 * instead. SetTabText builds the caption, SetModifiedIndicator keeps it in step with the
 * document's Modified flag, and SaveFile clears that flag after a successful write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Wellalix.Tools.Languages;
using Fireball.Windows.Forms;
using Wellalix.Tools.Services;
using System.IO;
using Wellalix.Tools.Configuration;
using System.ComponentModel;
using System.Windows.Forms;
using Wellalix.Tools.RegxTools.Services;
using System.Collections;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Fireball.Syntax;
using System.Text.RegularExpressions;


namespace Wellalix.Tools.RegxTools.Controls
{
    public class CodeTabPage : TabPage, IEditor
    {
       

        #region Private Fields
        /// <summary>
        /// The file this page is bound to. It is null until LoadFile or a successful SaveAs sets
        /// it, and it drives the caption, the syntax choice and where Save writes.
        /// </summary>
        private System.IO.FileInfo __fileInfo;
        /// <summary>
        /// Created with the page so the constructor can configure it before adding it to Controls.
        /// </summary>
        private Fireball.Windows.Forms.CodeEditorControl _editor = new CodeEditorControl();
        /// <summary>
        /// Filled by the static constructor with the 62 ASCII digits and letters.
        /// </summary>
        private static ArrayList _alphaNumericChars = new ArrayList();
        /// <summary>
        /// When true, Save always goes through the SaveAs dialog, which then starts in the
        /// saved-snippets folder. A successful SaveAs resets it to false.
        /// </summary>
        private bool _isTemplate = false;
        /// <summary>
        /// Set through Language. CommentPrefix reads it, so Language must be assigned before
        /// CommentPrefix is used.
        /// </summary>
        private ILanguage _language;
        /// <summary>
        /// The same 62 alphanumerics as _alphaNumericChars, followed by '.' and '_', 64 characters
        /// in all.
        /// </summary>
        private static ArrayList _typeNameChars = new ArrayList();
        
        #endregion

        /// <summary>
        /// Shortens a path to fit within cchMax characters by replacing middle segments with an
        /// ellipsis. SetTabText uses it for path captions.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        extern static int PathCompactPathEx([Out] StringBuilder pszOut, string szPath, int cchMax, int dwFlags);


        /// <summary>
        /// Fills the character tables from ASCII code ranges: 48–57 are '0'–'9', 65–90 are 'A'–'Z'
        /// and 97–122 are 'a'–'z'.
        /// </summary>
        static CodeTabPage()
        {
            for (int i = 48; i <= 57; i++)
            {
                _alphaNumericChars.Add((char)i);
            }
            for (int i = 65; i <= 90; i++)
            {
                _alphaNumericChars.Add((char)i);
            }
            for (int i = 97; i <= 122; i++)
            {
                _alphaNumericChars.Add((char)i);
            }
            // Runs after all three loops, so the type-name table starts with the full alphanumeric
            // set.
            _typeNameChars.AddRange(_alphaNumericChars);
            _typeNameChars.Add('.');
            _typeNameChars.Add('_');
        }

        /// <summary>
        /// Lays out the page, hooks editor events, applies every editor setting once, subscribes to
        /// later setting changes, and only then adds the editor to the page.
        /// </summary>
        public CodeTabPage()
            : base()
        {
            this.Size = new System.Drawing.Size(100, 100);
            this.UseVisualStyleBackColor = true;
            // An 8-pixel inset on a 100×100 page leaves 100 − 2×8 = 84 for the editor. Anchoring
            // all four sides keeps that margin when the page is resized.
            _editor.Location = new System.Drawing.Point(8, 8);
            _editor.Size = new System.Drawing.Size(84, 84);
            _editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _editor.ImeMode = System.Windows.Forms.ImeMode.On;
            // The context menu is shared with the application rather than created per page. A menu
            // that is not a ContextMenuStrip fails this cast.
            _editor.ContextMenuStrip = (ContextMenuStrip)ServiceManager.Application.EditorContextMenu;
            _editor.SelectionChange += new EventHandler(Editor_SelectionChanged);
            _editor.Document.ModifiedChanged += new EventHandler(Document_ModifiedChanged);
           
            // These are the same setters HandleChangedSetting calls later, so initial and updated
            // settings take the same path.
            SetLineNumberMarginVisibility();
            SetBraceMatching();
            SetWhitespaceVisibility();
            SetConvertTabsToSpaces();
            SetSpacesPerTab();
            SetEditorFont();

            // The settings object outlives the page, so this handler keeps the page reachable
            // until Dispose removes it.
            ServiceManager.Settings.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);

            this.Controls.Add(_editor);
        }

        /// <summary>
        /// A closed page stops following the settings, which outlive it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes only on explicit disposal, not when called from a finalizer.
            if (disposing)
            {
                // A new delegate for the same instance and method compares equal, so this removes
                // the one added in the constructor.
                ServiceManager.Settings.PropertyChanged -= new PropertyChangedEventHandler(Settings_PropertyChanged);
            }
            base.Dispose(disposing);
        }

        
        private void Document_Change(object sender, EventArgs e)
        {            
        }


        private void SetWhitespaceVisibility()
        {
            bool show = ServiceManager.Settings.WhitespaceVisible;
            _editor.ShowWhitespace = show;          
        }

        private void SetSpacesPerTab()
        {
            _editor.TabSize = ServiceManager.Settings.SpacesPerTab;          
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Passes on only the property name; the new value is read back from
            // ServiceManager.Settings by each setter.
            HandleChangedSetting(e.PropertyName);
        }

        private void HandleChangedSetting(string name)
        {
            // Enum.Parse throws ArgumentException for a property name that is not a SettingName
            // member. Names that parse but have no case below are ignored.
            SettingName settingName = (SettingName)Enum.Parse(typeof(SettingName), name);
            switch (settingName)
            {
                case SettingName.ShowLineNumbers:
                    SetLineNumberMarginVisibility();
                    break;

                // Both the path toggle and its length setting rebuild the whole caption.
                case SettingName.ShowPathOnTab:
                    SetTabText();
                    break;

                case SettingName.EnableBraceMatching:
                    SetBraceMatching();
                    break;

                case SettingName.WhitespaceVisible:
                    SetWhitespaceVisibility();
                    break;

                case SettingName.ConvertTabsToSpaces:
                    SetConvertTabsToSpaces();
                    break;

                // A change to either the font name or the size reapplies both.
                case SettingName.EditorFontName:
                case SettingName.EditorFontSize:
                    SetEditorFont();
                    break;

                case SettingName.SpacesPerTab:
                    SetSpacesPerTab();
                    break;

                case SettingName.ShowPathOnTabLength:
                    SetTabText();
                    break;
            }
        }


        private void SetEditorFont()
        {
            // Read once, so the error message names the font that was actually tried.
            Wellalix.Tools.Configuration.Settings settings = ServiceManager.Settings;
            try
            {
                // If assigning the name throws, the size is not applied either, and the error is
                // reported instead of propagating.
                _editor.FontName = settings.EditorFontName;
                _editor.FontSize = settings.EditorFontSize;
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("更改字体 '{0}'时出现错误 ！:\n\n{1}", settings.EditorFontName, ex.Message), "字体错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SetConvertTabsToSpaces()
        {
            _editor.ShowTabGuides = ServiceManager.Settings.ConvertTabsToSpaces;            
        }


        /// <summary>
        /// 获取<see cref="CodeEditorControl"/>
        /// </summary>
        public CodeEditorControl CodeEditor
        {
            get { return _editor; }
        }

        private void SetBraceMatching()
        {
            _editor.BracketMatching = ServiceManager.Settings.EnableBraceMatching;
        }

        private void SetLineNumberMarginVisibility()
        {
            _editor.ShowLineNumbers = ServiceManager.Settings.ShowLineNumbers;
        }

        /// <summary>
        /// Backing delegate for the SelectionChanged event, whose add and remove accessors write
        /// here.
        /// </summary>
        private EventHandler _selectionChanged;

        /// <summary>
        /// Raises the event with this page as sender, not the editor, and does nothing when there
        /// are no subscribers.
        /// </summary>
        private void Editor_SelectionChanged(object sender, EventArgs e)
        {
            if (_selectionChanged != null)
            {
                _selectionChanged(this, EventArgs.Empty);
            }                        
        }

        private void Document_ModifiedChanged(object sender, EventArgs e)
        {
            SetModifiedIndicator();
        }
        /// <summary>
        /// Acts only while AsteriskOnTab is on. It appends " *" when the document is modified and
        /// the suffix is missing, and strips it when the document is unmodified and the suffix is
        /// present. For example, "a.cs" becomes "a.cs *" after an edit and "a.cs" again after
        /// saving. With the setting off, an existing suffix is left as it is.
        /// </summary>
        public void SetModifiedIndicator()
        {
            if (ServiceManager.Settings.AsteriskOnTab)
            {
                // Checking first keeps repeated ModifiedChanged events from stacking suffixes.
                bool hasAsterisk = base.Text.EndsWith(" *");
                if (((IEditor)this).Modified)
                {                    
                    if (!hasAsterisk)
                    {
                        base.Text += " *";
                    }
                }
                else
                {
                    if (hasAsterisk)
                    {
                        // Removes exactly the two characters " *".
                        base.Text = base.Text.Substring(0, (base.Text.Length - 2));
                    }
                }
            }
        }

        /// <summary>
        /// 选定文本改变事件
        /// </summary>
        public event EventHandler SelectionChanged
        {
            add{ _selectionChanged += value; }
            remove { _selectionChanged -= value; }
        }         

        private string CommentPrefix
        {
            get
            {
                // Requires Language to be set; the value comes from the current language.
                return _language.SingleLineCommentPrefix;
            }
        }


        /// <summary>
        /// 将焦点设置到编辑器
        /// </summary>
        public void SetEditorFocus()
        {
            _editor.Focus();
        }

        /// <summary>
        /// 查找指定的文本
        /// </summary>
        /// <param name="Pattern">要查找的文本或匹配模式</param>
        /// <param name="MatchCase">是否区分大小写</param>
        /// <param name="WholeWords">是否匹配整个单词</param>
        /// <param name="UseRegEx">是否使用正则表达式匹配</param>
        /// <returns>返回是否找到指定的文本</returns>
        public bool SelectNext(string Pattern, bool MatchCase, bool WholeWords, bool UseRegEx)
        {
            
            // The active view holds the search position, so repeated calls move on from the last
            // match.
            return _editor.ActiveViewControl.SelectNext(Pattern, MatchCase, WholeWords, UseRegEx);
        }

        public FindReplaceForm FindReplace
        {
            get { return null; }
        }

        /// <summary>
        /// SetFilename must run first: it sets FileInfo, which GetSyntaxLanguage reads to choose
        /// highlighting for the opened file.
        /// </summary>
        public void LoadFile(string filename)
        {
            SetFilename(filename);            
            _editor.Open(filename);       
            string currDir = AppDomain.CurrentDomain.BaseDirectory;            
            string configPath = Path.Combine(currDir, "Settings");  //设置的配置文件路径
            configPath = Path.Combine(configPath, "SyntaxFiles");
            Fireball.CodeEditor.SyntaxFiles.CodeEditorSyntaxLoader.SetSyntax(_editor, GetSyntaxLanguage());
        }

        /// <summary>
        /// Uses HTML highlighting whatever the content is, and captions the tab with the title. It
        /// does not set FileInfo, so on a new page Save goes through SaveAs.
        /// </summary>
        public void LoadText(string title, string str)
        {
            Fireball.CodeEditor.SyntaxFiles.CodeEditorSyntaxLoader.SetSyntax(_editor, Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.Html);
            base.Text = title;
            _editor.Document.Text = str;
        }

        /// <summary>
        /// Tests the file name against end-anchored, case-insensitive extension patterns in order,
        /// and the first match wins. For example, "Page.ASPX" gives Html and "web.config" gives
        /// Xml. A name matching none of them, including one with no extension, gets XAngular.
        /// Requires FileInfo to be set.
        /// </summary>
        public Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage GetSyntaxLanguage()
        {
            string n = this.FileInfo.Name;
            string pattern;
            // .ashx handlers are highlighted as C#.
            pattern = @"(\.cs|\.ashx)$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.CSharp;
            }
            pattern = @"\.css$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.Css;
            }
            pattern = @"\.(htm|html|aspx)$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.Html;
            }
            pattern = @"\.(xml|xsl|config)$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.Xml;
            }
            pattern = @"\.vb$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.VbDotNet;
            }
            pattern = @"\.php$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.Php;
            }
            pattern = @"\.js$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.JavaScript;
            }
            pattern = @"\.java$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.Java;
            }
            pattern = @"\.sql$";
            if (Regex.IsMatch(n, pattern, RegexOptions.IgnoreCase))
            {
                return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.TSql;
            }
            return Fireball.CodeEditor.SyntaxFiles.SyntaxLanguage.XAngular;
        }

        /// <summary>
        /// Rebinds the page to a new path and refreshes the caption. The file's existence is not
        /// checked here.
        /// </summary>
        private void SetFilename(string filename)
        {
            __fileInfo = new FileInfo(filename);
            SetTabText();
        }


        /// <summary>
        /// 设置Tabpage显示文本
        /// </summary>
        public void SetTabText()
        {
            // No bound file, or one with an empty name, gives the caption "Default".
            if (FileInfo == null || FileInfo.Name == "")
            {
                base.Text = "Default";
            }
            else
            {
                string text;
                if (ServiceManager.Settings.ShowPathOnTab)
                {
                    // The buffer has one more slot than the length limit, leaving room for the
                    // terminator the shortening call writes.
                    int maxLength = ServiceManager.Settings.ShowPathOnTabLength;
                    StringBuilder buffer = new StringBuilder(maxLength + 1);
                    PathCompactPathEx(buffer, FileInfo.FullName, maxLength, 0);
                    text = buffer.ToString();
                }
                else
                {
                    text = FileInfo.Name;
                }
                
                // Adds the marker here too, so a caption rebuilt after a settings change agrees
                // with SetModifiedIndicator.
                if (ServiceManager.Settings.AsteriskOnTab && ((IEditor)this).Modified)
                {
                    text += " *";
                }

                base.Text = text;
            }
        }

        public void AddError(int line, int character, string description, bool warning)
        {            
        }

        /// <summary>
        /// 清除书签
        /// </summary>
        void IEditor.ClearBookmarks()
        {
            _editor.Document.ClearBookmarks();
        }

       


        /// <summary>
        /// 关闭文档
        /// </summary>
        bool IEditor.Close()
        {            
            // The container carries out the close, and its result is returned unchanged.
            return ServiceManager.EditorContainer.Close(this);            
        }

        public void CommentSelection()
        {
           
        }

        void IEditor.Copy()
        {
            _editor.Copy();
        }

        void IEditor.Cut()
        {
            _editor.Cut();
        }

        void IEditor.DecreaseIndent()
        {
            // Outdent and Indent both work on the current selection.
            _editor.Selection.Outdent();
        }

        void IEditor.Delete()
        {
            _editor.Delete();
        }

        public void ClearErrors()
        {            
        }

        public void DeleteHorizontalWhiteSpace()
        {
        }

        public void DuplicateLine()
        {
        }

        public void ExportHtmlToClipboard()
        {
        }

        public void ExportHtmlToFile(System.IO.FileInfo file)
        {
        }

        public void ExportRtfToClipboard()
        {
        }
        
        public bool GoToNextBookmark()
        {
            // Returns true in every case.
            _editor.GotoNextBookmark();
            return true;
        }

        public bool GoToPreviousBookmark()
        {
            _editor.GotoPreviousBookmark();
            return true;
        }

        void IEditor.IncreaseIndent()
        {
            _editor.Selection.Indent();
        }

        /// <summary>
        /// 在当前位置插入文本
        /// </summary>
        /// <param name="text">要插入的文本</param>
        public void InsertText(string text)
        {
            // Inserts at the selection start without replacing any selected text.
            _editor.Document.Insert(text, _editor.Selection.SelStart);
        }

        void IEditor.MakeLowerCase()
        {            
        }

        void IEditor.MakeUpperCase()
        {            
        }

        void IEditor.Paste()
        {
            _editor.Paste();
        }

        void IEditor.Print()
        {
            // Prints the editor's document. The dialog offers page-range, selection and
            // current-page options, and printing happens only when the user confirms with OK.
            SourceCodePrintDocument doc = new SourceCodePrintDocument(_editor.Document);
            PrintDialog dialog = new PrintDialog();
            dialog.Document = doc;
            dialog.AllowSomePages= true;
            dialog.AllowSelection = true;
            dialog.AllowCurrentPage = true;
            dialog.ShowNetwork = true;
            if (dialog.ShowDialog() == DialogResult.OK)
                doc.Print();
            
        }

        void IEditor.PrintPreview()
        {
            // The preview is shown modelessly, so this returns immediately.
            SourceCodePrintDocument doc = new SourceCodePrintDocument(_editor.Document);
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            dialog.IsAccessible = true;

            dialog.Document = doc;
            dialog.Show();
        }


        /// <summary>
        /// The offset of a one-based line and column, as the compiler reports them.
        /// </summary>
        public int GetOffset(int line, int character)
        {
            string text = _editor.Document.Text;
            int offset = 0;
            for (int row = 1; row < line; row++)
            {
                int next = text.IndexOf('\n', offset);
                if (next < 0)
                {
                    break;
                }
                offset = next + 1;
            }
            return Math.Min(offset + Math.Max(character - 1, 0), text.Length);
        }

        public void IncrementalSearch()
        {
        }

        public void Redo()
        {
            _editor.Redo();
        }

        /// <summary>
        /// Templates and unbound pages need a path chosen, so they go to SaveAs. Otherwise the
        /// bound file is rewritten.
        /// </summary>
        public bool Save()
        {
            if (_isTemplate || FileInfo == null)
            {
                return SaveAs();
            }
            else
            {
                return SaveFile(FileInfo);
            }
        }

        /// <summary>
        /// Builds a filter from the current name's extension; for "a.cs" it is "a.cs Files
        /// (*.cs)|*.cs|All Files (*.*)|*.*". An unbound page uses its caption instead and adds text
        /// and HTML entries.
        /// </summary>
        public bool SaveAs()
        {
            string initialDirectory = null;
            SaveFileDialog dialog = new SaveFileDialog();
            string currentFilename;
            string extension ;
            if (__fileInfo != null)
            {
                currentFilename = __fileInfo.Name;
                extension = Path.GetExtension(currentFilename).TrimStart('.');
                dialog.Filter = String.Format("{0} Files (*.{1})|*.{1}|All Files (*.*)|*.*", currentFilename, extension);
            }
            else
            {
                currentFilename = this.Text;
                extension = Path.GetExtension(currentFilename).TrimStart('.');
                dialog.Filter = String.Format("{0} Files (*.{1})|*.{1}| 文本文件 (*.txt)|*.txt|  网页文件 (*.htm)|*.htm| All Files (*.*)|*.*", currentFilename, extension);
            }

            dialog.FilterIndex = 0;

            if (FileInfo != null)
            {
                dialog.FileName = FileInfo.Name;
            }

            dialog.InitialDirectory = ServiceManager.Settings.TemplatesPath;

            // The starting folder is chosen here and assigned below, replacing the templates path
            // set above. Templates start in the snippets folder, bound files in their own folder,
            // and anything else gets null.
            if (_isTemplate)
            {
                initialDirectory = ServiceManager.Settings.SavedSnippetsPath;
            }
            else if (FileInfo != null)
            {
                initialDirectory = FileInfo.DirectoryName;
            }

            dialog.InitialDirectory = initialDirectory;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string filename = dialog.FileName;
                // The page is rebound and the template flag cleared only after a successful write.
                // A cancelled or failed save leaves both unchanged.
                if (SaveFile(new FileInfo(filename)))
                {

                    SetFilename(filename);
                    _isTemplate = false;
                    return true;
                }
            }
            return false;
        }


        public void SaveAsRtf(string filename)
        {
        }

        public void GoToLine(int num)
        {
            _editor.GotoLine(num);
        }



        public void ScrollToCaret()
        {
            _editor.ScrollBars = ScrollBars.Both;
            // Scrolls so that the first row of the selection is shown.
            _editor.GotoLine(_editor.Selection.Bounds.FirstRow);
        }

        /// <summary>
        /// 选择指定文本范围
        /// </summary>
        /// <param name="offset">起始偏移量</param>
        /// <param name="length">长度</param>
        /// <param name="ensureVisible">是否要确保文本可视</param>
        public void Select(int offset, int length, bool ensureVisible)
        {
            // Sets start, length and end, then scrolls the start of the selection into view.
            _editor.Selection.SelStart = offset;
            _editor.Selection.SelLength = length;
            _editor.Selection.SelEnd = offset + length;
            // TextPoint takes the column first, then the row.
            Fireball.Syntax.TextPoint end = new TextPoint(_editor.Selection.Bounds.FirstColumn, _editor.Selection.Bounds.FirstRow);
            _editor.ScrollIntoView(end);
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void SelectAll()
        {
            _editor.SelectAll();
        }

        public void StartAutomaticOutlining()
        {
        }

        public void StopOutlining()
        {
        }

        public void ToggleAllOutlining()
        {
        }


        public void ToggleBookmarkByOffset(int offset)
        {
            // Converts the offset to a row, Y, and marks that row. A row that is already
            // bookmarked stays bookmarked.
            Fireball.Syntax.TextPoint p = _editor.Document.IntPosToPoint(offset);
            _editor.Document[p.Y].Bookmarked = true;
            
        }


        /// <summary>
        /// 设置或撤消书签
        /// </summary>
        /// <param name="line">行数</param>
        public void ToggleBookmark(int line)
        {
            Fireball.Syntax.TextPoint p = _editor.Caret.Position;
            // Only the row is taken from the argument; the document indexer is given line
            // directly.
            p.Y =line;
            // Flips the bookmark state of that row.
            _editor.Document[p.Y].Bookmarked = !_editor.Document[p.Y].Bookmarked;
        }

        public void ToggleOutliningExpansion()
        {
        }

        public void UncommentSelection()
        {
            
        }

        void IEditor.Undo()
        {
            _editor.Undo();
        }

        public void TemporarilyHighlight(System.Drawing.Color foreColor, System.Drawing.Color backColor, TimeSpan time, int offset, int length)
        {
            


        }

        public void TemporarilyHighlightWord(System.Drawing.Color foreColor, System.Drawing.Color backColor, TimeSpan time, int offset)
        {
            
        }

        private void TextBox_DocumentModifiedChanged(object sender, EventArgs e)
        {
            SetModifiedIndicator();
        }
        #region IEditor Members
        /// <summary>
        /// 获取一个值，判断是否可以执行重做操作
        /// </summary>
        public bool CanRedo
        {
            get { return _editor.CanRedo; }
        }
        /// <summary>
        /// 获取一个值，判断是否可以执行撤消操作
        /// </summary>
        public bool CanUndo
        {
            get { return _editor.CanUndo; }
        }

        private System.IO.FileInfo FileInfo
        {
            get { return __fileInfo; }
        }

        public int Index
        {
            // Requires the page to be inside a TabControl; any other parent, or none, fails here.
            get { return ((TabControl)this.Parent).TabPages.IndexOf(this); }
        }


        public ILanguage Language
        {
            get { return _language; }
            set
            {
                _language = value;
                // The syntax-file path is used only in the error message. It is computed outside
                // the try, so a null language throws out of the setter rather than reaching the
                // message box.
                string syntaxFile = Path.Combine(Paths.SyntaxHighlightingDirectory.FullName, _language.DefaultSyntaxHighlightingFile.Name);
                try
                {
                    SetColors();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("载入代码加亮文件 '{0}'\u3000时发生错误\u3000\n\n{1}.", syntaxFile, ex.Message), "代码加亮", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void SetColors()
        {  
        }
        #endregion


        #region IEditor Members


        /// <summary>
        /// 获取一个值，判断是否可以执行粘贴操作
        /// </summary>
        public bool CanPaste
        {
            get { return _editor.CanPaste; }
        }

        FileInfo IEditor.FileInfo
        {
            get { return __fileInfo; }
        }



        bool IEditor.IsTemplate
        {
            get
            {
                return _isTemplate;
            }
            set
            {
                _isTemplate = value;
            }
        }

        string[] IEditor.Lines
        {
            get { return _editor.Document.Lines; }
        }

        bool IEditor.Modified
        {
            // Set by editing and cleared by SaveFile; the modified indicator follows this value.
            get { return _editor.Document.Modified; }
        }

        /// <summary>
        /// 获取当前光标位置
        /// </summary>
        public Wellalix.Tools.Services.DocumentPosition Position
        {
            get
            {
                Fireball.Windows.Forms.CodeEditor.Selection s = _editor.Selection;
                // The start of the selection, as first row and first column; with no selection
                // this is the caret.
                return new Wellalix.Tools.Services.DocumentPosition(_editor.Selection.Bounds.FirstRow, _editor.Selection.Bounds.FirstColumn);
            }

        }

        string IEditor.SelectedText
        {
            get
            {
                return _editor.Selection.Text;
            }
            set
            {
                _editor.Selection.Text = value;
            }
        }

        /// <summary>
        /// 获取选定文本范围
        /// </summary>
        public DocumentSelection Selection
        {
            get
            {
                Fireball.Windows.Forms.CodeEditor.Selection s = _editor.Selection;
                // Pairs the start and end offsets with their row and column positions, taking the
                // end from the last row and column of the bounds.
                return new DocumentSelection(s.SelStart, Position,s.SelEnd, new DocumentPosition(s.Bounds.LastRow, s.Bounds.LastColumn));
            }
        }

        


        string IEditor.Text
        {
            // The document content, unlike the public Text, which is the tab caption.
            get { return _editor.Document.Text; }
        }

        public override string Text
        {
            get 
	        {
                return base.Text;
	        }
            // Assigned values are ignored, so the caption cannot be changed through Text; this
            // class writes base.Text instead.
            set
            {
                
            }
        }
        #endregion


        /// <summary>
        /// For an existing read-only file, asks before clearing the attribute; declining returns
        /// false without writing. Write errors are reported and return false with Modified
        /// unchanged. On success, Modified is cleared before SetModifiedIndicator runs, so the " *"
        /// suffix is removed.
        /// </summary>
        private bool SaveFile(FileInfo fileInfo)
        {
            if(fileInfo.Exists)
            {
                FileAttributes attrs = fileInfo.Attributes;
                if ((attrs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    if (Util.ShowQuestionMessageBox("只读文件", "'{0}' 不能保存只读文件，.  请先去除文件直读属性", false, fileInfo.Name) == DialogResult.Yes)
                    {
                        // XOR clears the bit here because this branch runs only when it is set.
                        attrs = attrs ^ FileAttributes.ReadOnly;
                        fileInfo.Attributes = attrs;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            try
            {
                _editor.Save(fileInfo.FullName);
                _editor.Document.Modified = false;
                SetModifiedIndicator();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存文件时出现错误:\n\n" + ex.Message, "保存文件出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

    }
}
