/*
 * Holds the known source languages, starting with the C# language alone, and finds one by file
 * extension, by name or for a file. Each lookup is a linear search that returns the first match or
 * null.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using Wellalix.Tools.Services;
using Wellalix.Tools.Languages;

namespace Wellalix.Tools.RegxTools.Services
{
    internal class LanguageManager : ILanguageManager
    {
        private LanguageCollection _languages = new LanguageCollection();

        public LanguageManager()
        {
            AddLanguage(typeof(CSharpLanguage));
        }

        /// <summary>
        /// Creates the language, initialises it with the program's services and adds it.
        /// </summary>
        private void AddLanguage(Type type)
        {
            // type must have a public parameterless constructor and derive from LanguageBase, or
            // creating the instance or the cast throws.
            LanguageBase language = (LanguageBase)Activator.CreateInstance(type);
            language.Initialize(ServiceManager.Instance);
            _languages.Add(language);
        }

        #region ILanguageManager Members

        public ILanguage GetLanguageByExtension(string extension)
        {
            // Extensions are compared case-insensitively and without a dot, so "CS" matches a
            // language whose extension is "cs".
            extension = extension.ToLower();
            foreach (ILanguage language in _languages)
            {
                if (language.FileExtension.ToLower() == extension)
                {
                    return language;
                }
            }
            return null;
        }

        public ILanguage GetLanguageByName(string name)
        {
            // Names are compared with case counted, unlike extensions.
            foreach (ILanguage language in _languages)
            {
                if (language.Name == name)
                {
                    return language;
                }
            }
            return null;
        }

        public ILanguage GetLanguageForFile(FileInfo file)
        {
            ILanguage language = null;
            // FileInfo.Extension includes the dot, for example ".cs", which Substring(1) removes;
            // a file with no extension gets null.
            if (file.Extension.Length > 0)
            {
                language = GetLanguageByExtension(file.Extension.Substring(1));
            }
            return language;
        }

        public LanguageCollection Languages
        {
            get { return _languages; }
        }

        #endregion
    }
}
