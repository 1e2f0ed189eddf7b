/*
 * Lists the saved libraries of one kind, regular-expression or code, and lets the user create,
 * switch to, rename, delete and step through them. The list is filled from the file names that
 * Favorites returns for the chosen kind and is reloaded after each change. Every change also goes
 * to the FavoriteForm passed in: when the affected library is that form's current one, its current
 * name is updated, its menu is rebuilt and the library is reloaded, in that order. Toolbar buttons
 * and context-menu items share the same click handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wellalix.Tools.RegxTools.Forms;

namespace Wellalix.Tools.RegxTools
{
    public partial class LibManageForm : Form
    {
        /// <summary>
        /// Owner form whose current library names, menus and loaded libraries are kept in step with
        /// changes made here.
        /// </summary>
        private FavoriteForm _prent;

        /// <summary>
        /// libType is set before InitializeComponent and InitList, so the first fill reads the file
        /// list of the requested kind rather than the field's default.
        /// </summary>
        public LibManageForm(FavoriteForm prent, LibType type)
        {
            this.libType = type;
            _prent = prent;
            InitializeComponent();
            InitList();
        }

        /// <summary>
        /// Turns the delete, rename and use commands on again, on both the toolbar and the context
        /// menu, once an item is activated.
        /// </summary>
        private void listView_ItemActivate(object sender, EventArgs e)
        {
            tsbDelete.Enabled = true;
            tsbRename.Enabled = true;
            tsbUseLib.Enabled = true;

            tsmiDelete.Enabled = true;
            tsmiRename.Enabled = true;
            tsmiUse.Enabled = true;
        }

        private void listView_GotFocus(object sender, EventArgs e)
        {
            tsbDelete.Enabled = true;
            tsbRename.Enabled = true;
            tsbUseLib.Enabled = true;

            tsmiDelete.Enabled = true;
            tsmiRename.Enabled = true;
            tsmiUse.Enabled = true;
        }

        /// <summary>
        /// The two checks are separate ifs, so a value that is neither kind leaves the list as it
        /// was.
        /// </summary>
        private void InitList()
        {
            if (this.libType == LibType.Code)
            {
                InitCodeList();
            }

            if (this.libType == LibType.RegularExpression)
            {
                InitRegxList();
            }
        }

        private void InitRegxList()
        {
            // Clearing first keeps a refresh from adding a second copy of every name.
            listView.Items.Clear();
            List<string> regxLibs = Favorites.GetRegexFileList();
            
            foreach (string s in regxLibs)
            {
                listView.Items.Add(s);
            }
        }

        private void InitCodeList()
        {
            listView.Items.Clear();
            List<string> regxLibs = Favorites.GetCodeFileList();

            foreach (string s in regxLibs)
            {
                listView.Items.Add(s);
            }
        }

        public string FormTitle
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Defaults to RegularExpression; the constructor overwrites it before anything reads it.
        /// </summary>
        LibType libType = LibType.RegularExpression;
     
        /// <summary>
        /// The setter only stores the value; the list shows the new kind only when InitList or one
        /// of the Init*List methods runs again.
        /// </summary>
        public LibType LibType
        {
            get { return libType; }
            set { this.libType = value; }
        }
        /// <summary>
        /// The item to move from is the first selected one, or else the focused one; with neither,
        /// nothing happens. From the last item it wraps to the first: with 3 items and index 2
        /// selected, item 0 becomes selected. Because MultiSelect is off, selecting the new item
        /// drops the old selection.
        /// </summary>
        private void tsbDown_Click(object sender, EventArgs e)
        {
            int itemsCount = listView.Items.Count;
            if (itemsCount == 0)
            {
                return;
            }
            ListViewItem item = null;
            if (listView.SelectedItems.Count > 0)
            {
                item = listView.SelectedItems[0];
            }
            if (item == null)
            {
                item = listView.FocusedItem;
                if (item == null)
                {
                    return;
                }
            }
            int index = item.Index;
            if (index < itemsCount - 1)
            {
                index++;
                listView.Items[index].Selected = true;
                listView.Items[index].Focused = true;
            }
            else
            {
                listView.Items[0].Selected = true;
                listView.Items[0].Focused = true;
            }
        }

        /// <summary>
        /// Mirror of tsbDown_Click: moves one item up and wraps from the first item to the last, so
        /// with 3 items and index 0 selected, index 2 becomes selected.
        /// </summary>
        private void tsbUp_Click(object sender, EventArgs e)
        {
            int itemsCount = listView.Items.Count;
            if (itemsCount == 0)
            {
                return;
            }
            ListViewItem item = null;
            if (listView.SelectedItems.Count > 0)
            {
                item = listView.SelectedItems[0];
            }
            if (item == null)
            {
                item = listView.FocusedItem;
                if (item == null)
                {
                    return;
                }
            }
            int index = item.Index;
            if (index > 0)
            {
                index--;
                listView.Items[index].Selected = true;
                listView.Items[index].Focused = true;
            }
            else
            {
                listView.Items[itemsCount - 1].Selected = true;
                listView.Items[itemsCount - 1].Focused = true;
            }
        }

        private void tsbNewLib_Click(object sender, EventArgs e)
        {           
            // The same name dialog is used for both kinds; only its title changes for code
            // libraries.
            NewRegexLibForm regexForm = new NewRegexLibForm();
            if (this.libType == LibType.Code)
            {
                regexForm.FormTitle = "新建代码库";
            }
            DialogResult result = regexForm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            if (this.libType == LibType.RegularExpression)
            {
                // The new name must become current before the save, because the save and load
                // below read it back from the owner form. An empty list is written so the library
                // exists as a file before it is loaded.
                _prent.CurrentRegexLibName = regexForm.RegexLibName;
                List<RegexFavorite> currentRegexLibs = new List<RegexFavorite>();
                Favorites.SaveRegexFavorite(_prent.CurrentRegexLibName, currentRegexLibs);
                _prent.InitRegexFavMenu();
                _prent.LoadRegexLib(_prent.CurrentRegexLibName);
                InitRegxList();
            }
            if (this.libType == LibType.Code)
            {
                _prent.CurrentCodeLibName = regexForm.RegexLibName;
                List<CodeFavorite> currentCodeLibs = new List<CodeFavorite>();
                Favorites.SaveCodeFavorite(_prent.CurrentCodeLibName, currentCodeLibs);
                _prent.InitCodeLibMenu();
                _prent.LoadCodeLib(_prent.CurrentCodeLibName);
                InitCodeList();
            }
        }

        /// <summary>
        /// Makes the chosen library current in the owner form, rebuilds that form's menu, loads the
        /// library and closes this window. With nothing selected or focused it returns and the
        /// window stays open.
        /// </summary>
        private void tsbUseLib_Click(object sender, EventArgs e)
        {
            ListViewItem item = null;
            if (listView.SelectedItems.Count > 0)
            {
                item = listView.SelectedItems[0];
            }
            if (item == null)
            {
                item = listView.FocusedItem;
                if (item == null)
                {
                    return;
                }
            }
            if (this.libType == LibType.Code)
            {
                _prent.CurrentCodeLibName = item.Text;               
                _prent.InitCodeLibMenu();
                _prent.LoadCodeLib(_prent.CurrentCodeLibName);
            }
            if (this.libType == LibType.RegularExpression)
            {
                _prent.CurrentRegexLibName = item.Text;
                _prent.InitRegexFavMenu();
                _prent.LoadRegexLib(_prent.CurrentRegexLibName);
            }
            this.Close();
        }

        /// <summary>
        /// Same lookup as the click handlers: the first selected item, else the focused item, else
        /// null.
        /// </summary>
        public ListViewItem CurrentItem
        {
            get
            {
                ListViewItem item = null;
                if (listView.SelectedItems.Count > 0)
                {
                    item = listView.SelectedItems[0];
                }
                if (item == null)
                {
                    item = listView.FocusedItem;
                    if (item == null)
                    {
                        return null;
                    }
                }
                return item;
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the library file. If the deleted library was the
        /// owner's current one, the owner switches to the default library name for that kind. The
        /// list is reloaded whether or not the user confirmed.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            ListViewItem item = CurrentItem;
            if (item == null)
            {
                return;
            }
            string lib = item.Text;
            
            //regex lib delete
            if (this.libType == LibType.RegularExpression)
            {
                string message = string.Format("您确定要删除正则库'{0}'吗？",lib);
                if (MessageBox.Show(message, "删除选则项", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Worked out before DeleteLib so the comparison is against the name as it was
                    // when the user picked it.
                    bool isDelCurrent = (lib == this._prent.CurrentRegexLibName);
                    Favorites.DeleteLib(lib, LibType.RegularExpression);
                    if (isDelCurrent)
                    {
                        _prent.CurrentRegexLibName = Favorites.GetDefaultLibName(LibType.RegularExpression);
                        _prent.InitRegexFavMenu();
                        _prent.LoadRegexLib(_prent.CurrentRegexLibName);
                    }
                }
            }
            if (this.libType == LibType.Code)
            {
                string message = string.Format("您确定要删除代码库'{0}'吗？", lib);
                if (MessageBox.Show(message, "删除选则项", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bool isDelCurrent = (lib == this._prent.CurrentCodeLibName);
                    Favorites.DeleteLib(lib, LibType.Code);
                    if (isDelCurrent)
                    {
                        _prent.CurrentCodeLibName = Favorites.GetDefaultLibName(LibType.Code);
                        _prent.InitCodeLibMenu();
                        _prent.LoadCodeLib(_prent.CurrentCodeLibName);
                    }
                }
            }
            InitList();
        }

        private void tsbRename_Click(object sender, EventArgs e)
        {
            ListViewItem item = null;
            if (listView.SelectedItems.Count > 0)
            {
                item = listView.SelectedItems[0];
            }
            if (item == null)
            {
                item = listView.FocusedItem;
                if (item == null)
                {
                    return;
                }
            }
            // These four fixed captions are never renamed; the handler returns before the dialog
            // is shown.
            if (item.Text == "新建正则库" || item.Text == "新建代码库" || item.Text == "整理代码库" || item.Text == "整理正则库")
            {
                return;
            }
            string currentLib = string.Empty;
            RenameForm inputForm = new RenameForm();
            inputForm.CurrentName = item.Text;
            DialogResult result = inputForm.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            // The clash check runs against the library names before the rename, so typing the
            // item's own name back, say "A" for "A", still clashes and gives "A-(" plus a
            // timestamp and ")".
            string newFileName = getNewLibName(inputForm.NewName);
            if (this.libType == LibType.Code)
            {
                currentLib = _prent.CurrentCodeLibName;
            }
            if (this.libType == LibType.RegularExpression)
            {
                currentLib = _prent.CurrentRegexLibName;
            }

            // Decided before RenameLib so the owner's current name is compared while it still
            // holds the old name.
            bool isRename = (currentLib == item.Text);
            Favorites.RenameLib(item.Text, newFileName, libType);
            if (isRename)
            {
                if (this.libType == LibType.Code)
                {
                    _prent.CurrentCodeLibName = newFileName;
                    _prent.InitCodeLibMenu();
                    _prent.LoadCodeLib(_prent.CurrentCodeLibName);
                }
                if (this.libType == LibType.RegularExpression)
                {
                    _prent.CurrentRegexLibName = newFileName;
                    _prent.InitRegexFavMenu();
                    _prent.LoadRegexLib(_prent.CurrentRegexLibName);
                }
            }
            InitList();
        }

        /// <summary>
        /// Returns name unchanged unless a library of the current type already has exactly that
        /// name. The == comparison is ordinal and case-sensitive. On a clash it returns name + "-("
        /// + DateTime.Now.ToString("yyyyMMddHHmmss") + ")", for example "Mine" becomes "Mine-(" followed
        /// by the current local time and ")". The time has no characters a file name forbids.
        /// </summary>
        private string getNewLibName(string name)
        {
            List<string> fileList = null;
            if (this.libType == LibType.Code)
            {
                fileList = Favorites.GetCodeFileList();
            }
            if (this.libType == LibType.RegularExpression)
            {
                fileList = Favorites.GetRegexFileList();
            }
            // The first exact match ends the loop; the name with the timestamp added is not
            // checked against the list again.
            foreach (string m in fileList)
            {
                if (m == name)
                {
                    return name + "-" + "(" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ")";
                }
            }
            return name;
        }

    }


}
