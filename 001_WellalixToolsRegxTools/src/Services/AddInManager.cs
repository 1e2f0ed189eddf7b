using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Services
{
    /// <summary>
    /// Loads the add-in assemblies of the AddIns folder beside the program and registers their
    /// [AutoRegisterCommand] commands.
    /// </summary>
    public class AddInManager
    {
        private List<Assembly> _addIns = new List<Assembly>();

        public static string AddInsFolder
        {
            get { return Path.Combine(Application.StartupPath, "AddIns"); }
        }

        /// <summary>
        /// The loaded add-ins, in the order they were loaded.
        /// </summary>
        public Assembly[] AddIns
        {
            get { return _addIns.ToArray(); }
        }

        /// <summary>
        /// Loads every .dll of the AddIns folder; one that fails is reported and skipped.
        /// </summary>
        public void Load()
        {
            if (!Directory.Exists(AddInsFolder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(AddInsFolder, "*.dll"))
            {
                try
                {
                    LoadFile(file);
                }
                catch (Exception ex)
                {
                    Util.ShowErrorMessageBox("加载插件'{0}'时出现错误 :\n\n{1}", file, ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies the assembly into the AddIns folder and loads it. A file of that name already in
        /// the folder is an error; a copy that does not load is removed again.
        /// </summary>
        public Assembly Add(string fileName)
        {
            Directory.CreateDirectory(AddInsFolder);
            string target = Path.Combine(AddInsFolder, Path.GetFileName(fileName));
            File.Copy(fileName, target, false);
            try
            {
                return LoadFile(target);
            }
            catch
            {
                File.Delete(target);
                throw;
            }
        }

        private Assembly LoadFile(string fileName)
        {
            Assembly assembly = Assembly.LoadFrom(fileName);
            ServiceManager.CommandManager.RegisterAddIn(assembly);
            _addIns.Add(assembly);
            return assembly;
        }
    }
}
