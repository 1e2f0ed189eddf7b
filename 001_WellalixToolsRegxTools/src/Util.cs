/*
 * Shows message boxes in three fixed forms (information with the caller's title, an error titled
 * with the product name, and a Yes/No or Yes/No/Cancel question). It also deletes each subfolder
 * of the base compile folder, skipping any folder that cannot be removed.
 */
using System.IO;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Message boxes in the program's style, and clean-up of compile folders.
    /// </summary>
    internal static class Util
    {
        public static void ShowInfoMessageBox(string title, string message)
        {
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrorMessageBox(string format, params object[] args)
        {
            // string.Format throws FormatException when the format names an index that args does
            // not supply.
            MessageBox.Show(string.Format(format, args), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestionMessageBox(string title, string format, bool showCancel, params object[] args)
        {
            // Cancel can come back only when showCancel is true.
            return MessageBox.Show(string.Format(format, args), title, showCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Removes the temporary compile folders; a folder still in use is left for the next time.
        /// </summary>
        public static void DeleteTempCompileFolder()
        {
            DirectoryInfo folder = new DirectoryInfo(CompilerUtil.GetBaseCompileFolder());
            // When there is no base folder, there is nothing to clean.
            if (folder.Exists)
            {
                // Only subfolders are deleted; files lying directly in the base folder are kept.
                foreach (DirectoryInfo dir in folder.GetDirectories())
                {
                    try
                    {
                        // Deletes recursively; an I/O or access error skips this folder, and the
                        // loop moves on to the next one.
                        dir.Delete(true);
                    }
                    catch (IOException)
                    {
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                    }
                }
            }
        }
    }
}
