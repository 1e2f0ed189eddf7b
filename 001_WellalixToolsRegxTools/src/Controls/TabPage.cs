/*
 * Small UI types: an options tab page that carries a help flag and a help anchor, an empty MyFiles
 * user control, a context menu that records the CodeTabPage it belongs to, and a list view item
 * that shows one regex Capture.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace Wellalix.Tools.RegxTools.Controls
{
    internal class OptionsTabPage:TabPage
    {
        bool _hasHelp;

        public bool HasHelp
        {
            get { return _hasHelp; }
            set { _hasHelp = value; }
        }
        string _helpAnchor = "";

        public string HelpAnchor
        {
            get { return _helpAnchor; }
            set { _helpAnchor = value; }
        }

        public OptionsTabPage()
        {
            
        }
    }

    #region MyFile
    public class MyFiles : UserControl
    {
        private System.ComponentModel.IContainer components;

        public MyFiles()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MyFiles";
            this.Size = new System.Drawing.Size(370, 361);
            this.ResumeLayout(false);

        }
    }
    #endregion MyFile

    #region ContextMenu

    internal class CodeTabPageContextMenu : ContextMenuStrip
    {
        public CodeTabPage TabPage;

        public CodeTabPageContextMenu()
        {
            
        }
    }
    #endregion context menu


    internal class CaptureListViewItem : ListViewItem
    {
        public readonly int CaptureIndex = -1;
        public readonly Capture Capture;

        // ctor
        public CaptureListViewItem(int captureIndex, string snippetFileName, Capture capture)
            : base(SetText(captureIndex, snippetFileName, capture))
        {
            // The -1 initializer only lasts until this assignment.
            this.CaptureIndex = captureIndex;
            this.Capture = capture;
        }

        /// <summary>
        /// Static because it runs inside the base constructor call, before the item exists. The
        /// columns are capture number, matched text, length and start index; for example,
        /// captureIndex 0 with "abc" at index 5 gives {"0", "abc", "3", "5"}.
        /// </summary>
        static string[] SetText(int captureIndex, string captureFileName, Capture capture)
        {
            string[] result = new string[] { captureIndex.ToString(), capture.Value, capture.Length.ToString(), capture.Index.ToString()};

            return result;
        }
    }
}
