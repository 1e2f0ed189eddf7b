/*
 * Edits the font name and size for three panes in ServiceManager.Settings. InitializeComponent
 * reads the installed families once and passes the same name list to AddFontRow for each of the
 * three rows. Initialize copies the stored names and sizes into the boxes, and Save writes them
 * back, converting sizes between float and decimal.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Controls;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Controls.Options
{
    /// <summary>
    /// The 文本编辑器|字体 page: font name and size of the editor, the output and the error list.
    /// </summary>
    public class FontsControl : UserControl, ISettingsControl
    {
        private GroupBox groupBox1;
        private ComboBox cboEditorFont;
        private NumericUpDown numEditorSize;
        private ComboBox cboOutputFont;
        private NumericUpDown numOutputSize;
        private ComboBox cboErrorFont;
        private NumericUpDown numErrorSize;

        public FontsControl()
        {
            InitializeComponent();
        }

        #region ISettingsControl Members

        public void Initialize(ServiceContainer serviceContainer)
        {
            Settings settings = ServiceManager.Settings;
            cboEditorFont.Text = settings.EditorFontName;
            // The size boxes accept 1 to 100, so a stored size outside that range makes
            // NumericUpDown's Value setter throw here.
            numEditorSize.Value = (decimal)settings.EditorFontSize;
            cboOutputFont.Text = settings.OutputFontName;
            numOutputSize.Value = (decimal)settings.OutputFontSize;
            cboErrorFont.Text = settings.ErrorFontName;
            numErrorSize.Value = (decimal)settings.ErrorFontSize;
        }

        public void Save()
        {
            Settings settings = ServiceManager.Settings;
            // The combo box text is saved as it stands, so a typed name that is not in the
            // installed list is stored as well.
            settings.EditorFontName = cboEditorFont.Text;
            settings.EditorFontSize = (float)numEditorSize.Value;
            settings.OutputFontName = cboOutputFont.Text;
            settings.OutputFontSize = (float)numOutputSize.Value;
            settings.ErrorFontName = cboErrorFont.Text;
            settings.ErrorFontSize = (float)numErrorSize.Value;
        }

        #endregion

        /// <summary>
        /// Adds a label, a font name box listing the installed families, and a size box.
        /// </summary>
        private void AddFontRow(int top, string text, string[] families, out ComboBox nameBox, out NumericUpDown sizeBox)
        {
            Label label = new Label();
            // The label sits 3 pixels below the row's top so its text lines up with the 21-pixel
            // boxes; rows are 28 pixels apart, at 20, 48 and 76.
            label.Location = new Point(12, top + 3);
            label.Size = new Size(70, 16);
            label.Text = text;
            nameBox = new ComboBox();
            nameBox.Location = new Point(84, top);
            nameBox.Size = new Size(160, 21);
            nameBox.Items.AddRange(families);
            sizeBox = new NumericUpDown();
            // Two decimal places allow sizes such as 9.75, and the range of 1 to 100 bounds every
            // size that Save can write.
            sizeBox.DecimalPlaces = 2;
            sizeBox.Minimum = 1;
            sizeBox.Maximum = 100;
            sizeBox.Location = new Point(252, top);
            sizeBox.Size = new Size(56, 21);
            this.groupBox1.Controls.Add(label);
            this.groupBox1.Controls.Add(nameBox);
            this.groupBox1.Controls.Add(sizeBox);
        }

        private void InitializeComponent()
        {
            FontFamily[] installed = FontFamily.Families;
            string[] families = new string[installed.Length];
            for (int i = 0; i < installed.Length; i++)
            {
                families[i] = installed[i].Name;
            }

            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            AddFontRow(20, "文本编辑器:", families, out this.cboEditorFont, out this.numEditorSize);
            AddFontRow(48, "输出:", families, out this.cboOutputFont, out this.numOutputSize);
            AddFontRow(76, "错误列表:", families, out this.cboErrorFont, out this.numErrorSize);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(320, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "字体";
            // 
            // FontsControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "FontsControl";
            this.Size = new Size(326, 256);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
