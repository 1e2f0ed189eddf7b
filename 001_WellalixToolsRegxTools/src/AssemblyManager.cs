/*
 * Loads every assembly listed in the saved References setting so its types can be used at run
 * time. Each entry is looked up by file name, first in the directory it was saved from and then in
 * the folders PathUtil.GetReferencesDirectories returns. A missing file or a failed load shows a
 * warning and marks the entry for removal. Removal runs after the loop, so the collection is not
 * changed while it is being enumerated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.IO;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools
{
    internal class AssemblyManager
    {
        public static void LoadReferences()
        {
            ReferencesCollection references = ServiceManager.Settings.References;
            ArrayList refsToRemove = new ArrayList();

            foreach(string file in references)
            {
                FileInfo reference = new FileInfo(file);

                // Get the directories that may contain the reference
                ArrayList paths = new ArrayList(PathUtil.GetReferencesDirectories());
                // Index 0 makes the reference's own folder the first one searched, so a file still
                // at its saved location wins over a same-named copy in a registered folder.
                paths.Insert(0, reference.Directory);
                FileInfo firstFile = PathUtil.GetFirstFile(reference.Name, (DirectoryInfo[])paths.ToArray(typeof(DirectoryInfo)));
                if(firstFile != null)
                {
                    try
                    {
                        Assembly.LoadFrom(firstFile.FullName);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(string.Format("There was an error while loading the assembly '{0}'. It will be removed.\n\n{1}", firstFile.FullName, ex.Message), "Invalid Reference", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        refsToRemove.Add(file);
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("The referenced file '{0}' no longer exists and will be removed from your References.", reference.Name), "Invalid Reference", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    refsToRemove.Add(file);
                }
            }

            foreach(string file in refsToRemove)
            {
                references.Remove(file);
            }
        }

        
    }
}
