/*
 * Static helpers that prepare a compile run. They make a fresh GUID-named folder under RegexTemp
 * in the temp directory, write each open editor's text to a file in it, copy the configured
 * reference assemblies into a folder, and build a configuration XML string naming a runtime
 * version. GetRuntimeVersions lists the installed framework version folders. The folder, code-file
 * and copy steps catch their exceptions and show an error box instead of throwing.
 */
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using Wellalix.Tools.Services;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Summary description for CompileUtil.
    /// </summary>
    internal class CompilerUtil
    {
        /// <summary>
        /// Existing files with the same name in the destination are overwritten. A failed copy is
        /// reported and the loop moves on to the next reference, so one bad path does not stop the
        /// rest.
        /// </summary>
        public static void CopyReferences(DirectoryInfo destinationDir)
        {
            foreach (string file in ServiceManager.Settings.References)
            {
                try
                {
                    File.Copy(file, Path.Combine(destinationDir.FullName, Path.GetFileName(file)), true);
                }
                catch (Exception e)
                {
                    Util.ShowErrorMessageBox("An error occurred while copying the reference '{0}' to '{1}':\n\n{2}", file, destinationDir.FullName, e.Message);
                }
            }
        }

        public static string CreateAppConfig(string runtimeVersion)
        {
            // Example: "v2.0.50727" gives <configuration><startup><requiredRuntime
            // version="v2.0.50727"/></startup></configuration>.
            return string.Format("<configuration><startup><requiredRuntime version=\"{0}\"/></startup></configuration>", runtimeVersion);
        }

        public static string CreateCodeFile(IEditor editor, string tempFolder)
        {
            // The file is named by the editor's index in the container, with no extension, so an
            // editor at index 2 writes to a file named 2 in tempFolder.
            string file = Path.Combine(tempFolder, ServiceManager.EditorContainer.IndexOf(editor).ToString());

            StreamWriter sw = null;
            try
            {
                // false makes the writer overwrite any existing file rather than append to it.
                sw = new StreamWriter(file, false);
                sw.Write(editor.Text);

                sw.Close();
            }
            catch (Exception e)
            {
                Util.ShowErrorMessageBox("The following error occurred while trying to write the code file for '{0}':\n\n{1}", editor.FileInfo.Name, e.Message);
            }
            finally
            {
                // This covers the case where Write threw before the Close in the try; closing a
                // StreamWriter twice does no harm.
                if (sw != null) sw.Close();
            }
            return file;
        }

        public static string[] CreateCodeFiles(string tempFolder)
        {
            ArrayList list = new ArrayList();

            // Files are written in the container's enumeration order, and the returned paths keep
            // that order.
            foreach (IEditor editor in ServiceManager.EditorContainer)
            {
                string tempFile = CreateCodeFile(editor, tempFolder);
                if (tempFile != "")
                {
                    list.Add(tempFile);
                }
            }

            return (string[])list.ToArray(typeof(string));
        }

        public static string GetBaseCompileFolder()
        {
            // Every folder from GetNewCompileFolder sits under this one parent.
            return Path.Combine(Path.GetTempPath(), "RegexTemp");
        }

        public static string GetNewCompileFolder()
        {
            // Create base folder if needed
            string folderName = Path.Combine(GetBaseCompileFolder(), Guid.NewGuid().ToString());

            try
            {
                // CreateDirectory also creates the RegexTemp parent if it is missing, and the GUID
                // name keeps each run's folder distinct.
                Directory.CreateDirectory(folderName);
                return folderName;
            }
            catch (Exception e)
            {
                Util.ShowErrorMessageBox("The following error occurred while trying to create the temporary compile directory '{0}':\n\n{1}", folderName, e.Message);
                // Callers get null on failure and must check for it before using the path.
                return null;
            }
        }

        public static string[] GetRuntimeVersions()
        {
            // Matches names such as v2.0.50727. IsMatch is unanchored, so a longer name that
            // contains such a pattern also passes.
            Regex r = new Regex(@"v[0-9]+\.[0-9]+\.[0-9]+");

            string windir = Environment.GetEnvironmentVariable("windir");
            // If windir is unset, Path.Combine throws ArgumentNullException.
            DirectoryInfo networkFrameworkInfo = new DirectoryInfo(Path.Combine(windir, "Microsoft.NET\\Framework"));
            if (networkFrameworkInfo.Exists)
            {
                ArrayList list = new ArrayList();
                foreach (DirectoryInfo runtimeDir in networkFrameworkInfo.GetDirectories())
                {
                    string version = runtimeDir.Name;
                    if (r.IsMatch(version))
                    {
                        // A version folder is listed only if it holds mscorlib.dll.
                        FileInfo[] files = runtimeDir.GetFiles("mscorlib.dll");
                        if (files.Length > 0)
                        {
                            list.Add(version);
                        }
                    }
                }
                return (string[])list.ToArray(typeof(string));
            }
            // When there is no framework folder, the result is an empty array, not null.
            return new string[] { };
        }
    }
}
