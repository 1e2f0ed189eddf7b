/*
 * Finds folders that may hold reference assemblies and looks files up in them.
 * GetReferencesDirectories collects the default values of the AssemblyFolders registry subkeys
 * under HKLM, skipping nulls, empty strings and repeats. It then appends the framework folder of
 * the running runtime last. GetFirstFile returns a file from the first existing folder that
 * contains the name, and GetReferencesAssemblies lists the .dll files directly inside each folder.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Collections;

namespace Wellalix.Tools.RegxTools
{
    internal class PathUtil
    {
        private static void GetFiles(DirectoryInfo dir, ArrayList files, bool recurse)
        {
            // Registry folders need not exist, so missing ones are skipped instead of letting
            // GetFiles throw.
            if(Directory.Exists(dir.FullName))
            {
                foreach(FileInfo file in dir.GetFiles("*.dll"))
                {
                    files.Add(file);
                }
            
                if(recurse)
                {
                    foreach(DirectoryInfo subDir in dir.GetDirectories())
                    {
                        GetFiles(subDir, files, true);
                    }
                }
            }
        }
        
        public static FileInfo GetFirstFile(string fileName, params DirectoryInfo[] paths)
        {
            foreach (DirectoryInfo dir in paths)
            {
                // The name is used as a search pattern; the returned FileInfo is built from the
                // folder and the name as given.
                if (dir.Exists && dir.GetFiles(fileName).Length > 0)
                {
                    return new FileInfo(Path.Combine(dir.FullName, fileName));
                }
            }

            return null;
        }

        public static DirectoryInfo GetFrameworkDirectory()
        {
            string root = Path.Combine(Environment.GetEnvironmentVariable("windir"), @"Microsoft.NET\Framework");
            Version v = Environment.Version;
            // The revision is dropped: runtime 2.0.50727.x maps to
            // <windir>\Microsoft.NET\Framework\v2.0.50727.
            string version = string.Format("v{0}.{1}.{2}", v.Major, v.Minor, v.Build);
            return new DirectoryInfo(Path.Combine(root, version));
        }

        public static FileInfo[] GetReferencesAssemblies()
        {
            ArrayList files = new ArrayList();

            foreach(DirectoryInfo dir in GetReferencesDirectories())
            {
                GetFiles(dir, files, false);
            }

            return (FileInfo[])files.ToArray(typeof(FileInfo));
        }

        public static DirectoryInfo[] GetReferencesDirectories()
        {

            // A missing key gives null, which leaves only the framework folder in the result.
            RegistryKey assemblyFolders = Registry.LocalMachine.OpenSubKey(@"software\microsoft\.NETFramework\AssemblyFolders");
            ArrayList folders = new ArrayList();
            ArrayList folderNames = new ArrayList();
            if(assemblyFolders != null)
            {
                foreach(string subKeyName in assemblyFolders.GetSubKeyNames())
                {
                    RegistryKey subKey = assemblyFolders.OpenSubKey(subKeyName);
                    string val = (string)subKey.GetValue(null);
                    subKey.Close();
                    // Contains compares strings exactly, so the same folder written in different
                    // case is added twice.
                    if(val != null && !folderNames.Contains(val) && !string.IsNullOrEmpty(val))
                    {
                        folderNames.Add(val);
                        folders.Add(new DirectoryInfo(val));
                    }
                }
                assemblyFolders.Close();
            }

            folders.Add(GetFrameworkDirectory());

            return (DirectoryInfo[])folders.ToArray(typeof(DirectoryInfo));
        }
    }
}
