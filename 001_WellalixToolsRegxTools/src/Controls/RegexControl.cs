/*
 * Builds the regex pane in code and exposes its state as properties that a test run reads: Pattern
 * and Replacement are the two text boxes, RegexOptions folds the checked option boxes into flags,
 * and MatchType turns the selected radio button into an enum value. The constructor lays controls
 * out top to bottom, each Add helper advancing a shared y offset passed by ref. The option and
 * match type lists are parallel arrays whose indexes tie text, flag and enum value together.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// The regex pane: the pattern, the replacement, a check box for each regex option and the
    /// kind of run.
    /// </summary>
    public class RegexControl : UserControl
    {
        /// <summary>
        /// OptionTexts and Options are matched by index, so the box labelled at position i switches
        /// the flag at position i; adding an option means adding to both arrays at the same place.
        /// </summary>
        private static readonly string[] OptionTexts = { "忽略大小写", "多行模式", "显式捕获", "编译", "单行模式", "忽略模式中的空白", "从右向左", "ECMAScript", "忽略区域性" };
        private static readonly RegexOptions[] Options = { RegexOptions.IgnoreCase, RegexOptions.Multiline, RegexOptions.ExplicitCapture, RegexOptions.Compiled, RegexOptions.Singleline, RegexOptions.IgnorePatternWhitespace, RegexOptions.RightToLeft, RegexOptions.ECMAScript, RegexOptions.CultureInvariant };
        /// <summary>
        /// The order follows the MatchType enum, Match = 0 through Split = 4, because the MatchType
        /// property casts the button index straight to the enum.
        /// </summary>
        private static readonly string[] MatchTypeTexts = { "匹配", "全部匹配", "替换", "全部替换", "分割" };

        private TextBox txtPattern = new TextBox();
        private TextBox txtReplacement = new TextBox();
        private CheckBox[] optionBoxes = new CheckBox[Options.Length];
        private RadioButton[] matchTypeButtons = new RadioButton[MatchTypeTexts.Length];

        public RegexControl()
        {
            // Worked layout: y starts at 4, the label moves it to 22, the 80-high pattern box to
            // 108, the next label to 126, the 50-high replacement box to 182, the nine-option
            // group (9 × 20 + 24 = 204 high) to 392, and the five-button group (124 high) to 522.
            int y = 4;
            AddLabel("表达示：", ref y);
            AddBox(txtPattern, 80, ref y);
            AddLabel("替换为：", ref y);
            AddBox(txtReplacement, 50, ref y);

            GroupBox optionsGroup = AddGroup("选项", Options.Length, ref y);
            for (int i = 0; i < Options.Length; i++)
            {
                optionBoxes[i] = new CheckBox();
                AddToGroup(optionsGroup, optionBoxes[i], OptionTexts[i], i);
            }

            GroupBox matchTypeGroup = AddGroup("匹配方式", MatchTypeTexts.Length, ref y);
            for (int i = 0; i < MatchTypeTexts.Length; i++)
            {
                matchTypeButtons[i] = new RadioButton();
                AddToGroup(matchTypeGroup, matchTypeButtons[i], MatchTypeTexts[i], i);
            }
            // Starting with MatchAll checked keeps one radio button checked, which the MatchType
            // loop relies on to stop.
            matchTypeButtons[(int)MatchType.MatchAll].Checked = true;
            this.AutoScroll = true;
        }

        private void AddLabel(string text, ref int y)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(4, y);
            this.Controls.Add(label);
            y += 18;
        }

        private void AddBox(TextBox box, int height, ref int y)
        {
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.Font = new Font(FontFamily.GenericMonospace, 10F);
            box.Location = new Point(4, y);
            // The width comes from the control's size at this point, and the right anchor then
            // stretches the box as the control resizes.
            box.Size = new Size(this.Width - 8, height);
            box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(box);
            y += height + 6;
        }

        private GroupBox AddGroup(string text, int count, ref int y)
        {
            GroupBox group = new GroupBox();
            group.Text = text;
            group.Location = new Point(4, y);
            group.Size = new Size(this.Width - 8, count * 20 + 24);
            group.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(group);
            y += group.Height + 6;
            return group;
        }

        private static void AddToGroup(GroupBox group, ButtonBase button, string text, int index)
        {
            button.Text = text;
            button.Location = new Point(8, 18 + index * 20);
            button.Size = new Size(group.Width - 16, 20);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            group.Controls.Add(button);
        }

        public string Pattern
        {
            get { return txtPattern.Text; }
            set { txtPattern.Text = value; }
        }

        public string Replacement
        {
            get { return txtReplacement.Text; }
            set { txtReplacement.Text = value; }
        }

        /// <summary>
        /// The checked options combined.
        /// </summary>
        public RegexOptions RegexOptions
        {
            get
            {
                RegexOptions options = RegexOptions.None;
                for (int i = 0; i < Options.Length; i++)
                {
                    if (optionBoxes[i].Checked)
                    {
                        options |= Options[i];
                    }
                }
                return options;
            }
        }

        public MatchType MatchType
        {
            get
            {
                int i = 0;
                while (!matchTypeButtons[i].Checked)
                {
                    i++;
                }
                return (MatchType)i;
            }
        }
    }
}
