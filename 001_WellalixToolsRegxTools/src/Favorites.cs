/*
 * Stores named libraries of favourite code snippets and regular expressions as XML files, one file
 * per library, in the CodeLib and RegexLib folders under Settings in the application's base
 * directory. A library's name is its file name without .xml. The Load methods fall back to 常用.xml
 * when the named file is missing, and the readers return an empty list for a missing file. The
 * Save methods rewrite the root element's children from a list, so a list read by a Load method
 * and saved back keeps its order and fields. CodeFavorite and RegexFavorite are plain property
 * holders for one item.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Fireball.CodeEditor.SyntaxFiles;
using Wellalix.Tools;
namespace Wellalix.Tools.RegxTools
{
    public static class Favorites
    {
        #region code favorite

        /// <summary>
        /// Reads a codes document in which every child of the root has title, code and language
        /// elements. A missing element or root causes a null reference. Any exception, including a
        /// bad language number, is shown in a message box, and the items read before it are
        /// returned.
        /// </summary>
        static List<CodeFavorite> GetCodeLib(string fileName)
        {
            List<CodeFavorite> fs = new List<CodeFavorite>();
            if (!File.Exists(fileName))
            {
                return fs;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(fileName);
                XmlNode root = doc.SelectSingleNode("codes");
                CodeFavorite f;
                foreach (XmlNode node in root.ChildNodes)
                {
                    f = new CodeFavorite();
                    f.Title = node["title"].InnerText;
                    f.Code = node["code"].InnerText;
                    // The language element holds the enum's integer value, as written by
                    // SaveCodeFavorite; the cast accepts any integer without checking that it is a
                    // defined member.
                    f.SyntaxLanguage = (SyntaxLanguage)int.Parse(node["language"].InnerText);
                    fs.Add(f);
                }
            }
            catch (Exception ex)
            {
                Util.ShowErrorMessageBox("出现错误:{0}", ex.Message);
            }
            return fs;
        }
        /// <summary>
        /// For name "A" this reads CodeLib\A.xml; if that file is absent it reads CodeLib\常用.xml,
        /// and if that is absent too the result is empty.
        /// </summary>
        public static List<CodeFavorite> LoadCodeLib(string name)
        {
            string fileName = string.Format("{0}.xml", name);
            string dir = Path.Combine(GetCodeLibPath(), fileName);
            string def = Path.Combine(GetCodeLibPath(), "常用.xml");
            if (!File.Exists(dir))
            {
                return GetCodeLib(def);
            }
            return GetCodeLib(dir);
        }
        /// <summary>
        /// Only Code and RegularExpression set a path; for any other type the path stays empty,
        /// File.Exists is false and nothing is deleted. A missing file is also ignored.
        /// </summary>
        public static void DeleteLib(string libName,LibType type)
        {
            string path=string.Empty;
            if(type==LibType.Code)
            path= Path.Combine(GetCodeLibPath(), string.Format("{0}.xml",libName));
            if(type==LibType.RegularExpression)
            path = Path.Combine(GetRegexLibPath(), string.Format("{0}.xml", libName));
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        /// <summary>
        /// Creates the library folder if needed, then returns the name of the first .xml file
        /// GetFiles yields, or 常用 when the folder holds none. A type other than Code or
        /// RegularExpression leaves libPath empty, which DirectoryInfo rejects.
        /// </summary>
        public static string GetDefaultLibName(LibType type)
        {
            string libPath=string.Empty;
            if (type == LibType.Code)
                libPath = GetCodeLibPath();
            if(type==LibType.RegularExpression)
                libPath=GetRegexLibPath();
            
            DirectoryInfo di = new DirectoryInfo(libPath);
            if (!di.Exists)
            {
                di.Create();
            }
            foreach (FileInfo fi in di.GetFiles("*.xml"))
            {
                return Path.GetFileNameWithoutExtension(fi.Name);
            }
            return "常用";
        }
        /// <summary>
        /// Rebuilt on each call from the AppDomain base directory, giving
        /// &lt;base&gt;\Settings\RegexLib; the folder is not created here.
        /// </summary>
        public static string GetRegexLibPath()
        {
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.Combine(appDir, "Settings");
            config = Path.Combine(config, "RegexLib");
            return config;
        }
        public static string GetCodeLibPath()
        {
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.Combine(appDir, "Settings");
            config = Path.Combine(config, "CodeLib");
            return config;
        }
        /// <summary>
        /// Returns library names, not paths; an absent folder gives an empty list and is not
        /// created.
        /// </summary>
        public static List<string> GetCodeFileList()
        {
            List<string> list = new List<string>();
            DirectoryInfo di = new DirectoryInfo(GetCodeLibPath());
            if (di.Exists)
            {
                foreach (FileInfo fi in di.GetFiles("*.xml"))
                {
                    string n = Path.GetFileNameWithoutExtension(fi.Name);
                    list.Add(n);
                }
            }
            return list;
        }
        
        #endregion
        #region Regex
        /// <summary>
        /// Same reading rules as GetCodeLib, with root regex and the elements title, pattern and
        /// description.
        /// </summary>
        static List<RegexFavorite> GetRegexLib(string fileName)
        {
            List<RegexFavorite> fs = new List<RegexFavorite>();
            if (!File.Exists(fileName))
            {
                return fs;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(fileName);
                XmlNode root = doc.SelectSingleNode("regex");
                RegexFavorite f;
                foreach (XmlNode node in root.ChildNodes)
                {
                    f = new RegexFavorite();
                    f.Title = node["title"].InnerText;
                    f.Pattern = node["pattern"].InnerText;
                    f.Description = node["description"].InnerText;
                    fs.Add(f);
                }
            }
            catch (Exception ex)
            {
                Util.ShowErrorMessageBox("出现错误:{0}", ex.Message);
            }
            return fs;
        }

        /// <summary>
        /// Builds the same path that GetRegexLibPath returns, then applies the same fallback to
        /// 常用.xml as LoadCodeLib.
        /// </summary>
        public static List<RegexFavorite> LoadRegexLib(string name)
        {
            string fileName = string.Format("{0}.xml", name);

            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.Combine(appDir, "Settings");
            config = Path.Combine(config, "RegexLib");
            config = Path.Combine(config, fileName);
            string def = Path.Combine(GetRegexLibPath(), "常用.xml");
            if (!File.Exists(config))
            {
                return GetRegexLib(def);
            }
            return GetRegexLib(config);
        }
        public static List<string> GetRegexFileList()
        {
            List<string> list = new List<string>();
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            string d = Path.Combine(appDir, "Settings");
            d = Path.Combine(d, "RegexLib");
            DirectoryInfo di = new DirectoryInfo(d);
            if (di.Exists)
            {
                foreach (FileInfo fi in di.GetFiles("*.xml"))
                {
                    string n = Path.GetFileNameWithoutExtension(fi.Name);
                    list.Add(n);
                }
            }
            return list;
        }
        /// <summary>
        /// Loading an existing file keeps its XML declaration; otherwise a fresh document with an
        /// empty regex root is started. An existing file must have a regex root. The folder must
        /// already exist for Save to succeed; GetDefaultLibName creates it.
        /// </summary>
        public static void SaveRegexFavorite(string libName, List<RegexFavorite> favs)
        {
            string path = Path.Combine(GetRegexLibPath(), string.Format("{0}.xml", libName));

            XmlDocument d = new XmlDocument();
            if (File.Exists(path))
            {
                d.Load(path);
            }
            else
            {
                d.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><regex></regex>");
            }
            
            XmlNode root = d.SelectSingleNode("regex");
            // RemoveAll drops every child and attribute of the root, so the saved file ends up
            // holding exactly the items in favs, in list order.
            root.RemoveAll();

            XmlElement item;
            XmlNode title, pattern, desc;
            foreach (RegexFavorite f in favs)
            {
                item = d.CreateElement("item");

                title = d.CreateElement("title");
                title.InnerText = f.Title;

                pattern = d.CreateElement("pattern");
                pattern.InnerText = f.Pattern;

                desc = d.CreateElement("description");
                desc.InnerText = f.Description;

                item.AppendChild(title);
                item.AppendChild(pattern);
                item.AppendChild(desc);
                root.AppendChild(item);
            }
            d.Save(path);
        }
        #endregion

        /// <summary>
        /// Mirrors SaveRegexFavorite with a codes root; the language is written as the enum's
        /// integer so that GetCodeLib can parse it back.
        /// </summary>
        internal static void SaveCodeFavorite(string currentCodeLibName, List<CodeFavorite> fs)
        {
            string path = Path.Combine(GetCodeLibPath(), string.Format("{0}.xml", currentCodeLibName));

            XmlDocument d = new XmlDocument();
            if (File.Exists(path))
            {
                d.Load(path);
            }
            else
            {
                d.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><codes></codes>");
            }
            XmlNode root = d.SelectSingleNode("codes");
            root.RemoveAll();

            XmlElement item;
            XmlNode title, code,syntax;
            foreach (CodeFavorite f in fs)
            {
                item = d.CreateElement("item");

                title = d.CreateElement("title");
                title.InnerText = f.Title;

                code = d.CreateElement("code");
                code.InnerText = f.Code;

                syntax = d.CreateElement("language");
                syntax.InnerText =((int)f.SyntaxLanguage).ToString();

                item.AppendChild(title);
                item.AppendChild(code);
                item.AppendChild(syntax);
                root.AppendChild(item);
            }
            d.Save(path);
        }

        /// <summary>
        /// File.Move throws when the source is missing or the target already exists; a type other
        /// than the two handled ones does nothing.
        /// </summary>
        public static void RenameLib(string curName, string newName, LibType libType)
        {
            if (libType== LibType.Code)
            {
                string src=Path.Combine(GetCodeLibPath(),string.Format("{0}.xml",curName));
                string dst=Path.Combine(GetCodeLibPath(),string.Format("{0}.xml",newName));
                File.Move(src, dst);
            }
            if (libType == LibType.RegularExpression)
            {
                string src = Path.Combine(GetRegexLibPath(), string.Format("{0}.xml", curName));
                string dst = Path.Combine(GetRegexLibPath(), string.Format("{0}.xml", newName));
                File.Move(src, dst);
            }
        }
    }

    public class CodeFavorite
    {
        SyntaxLanguage syntaxLanguage;

        public SyntaxLanguage SyntaxLanguage
        {
            get { return syntaxLanguage; }
            set { syntaxLanguage = value; }
        }
        string code;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public CodeFavorite()
        { 
            
        }

        /// <summary>
        /// The two-argument overload below passes SyntaxLanguage.None.
        /// </summary>
        public CodeFavorite(string _title, string _code, SyntaxLanguage language)
        {
            title = _title;
            code = _code;
            syntaxLanguage = language;
        }

        public CodeFavorite(string _title, string _code)
            : this(_title, _code, SyntaxLanguage.None)
        {
        }
    }
    public class RegexFavorite
    {
        string title;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        string pattern;

        public string Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }
        string description;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public RegexFavorite()
        { 
       
        }

        /// <summary>
        /// The two-argument overload passes an empty description.
        /// </summary>
        public RegexFavorite(string _title, string _pattern, string _desc)
        {
            title = _title;
            pattern = _pattern;
            description = _desc;
        }
        public RegexFavorite(string _title, string _pattern)
            : this(_title, _pattern, "")
        {
        }
    }
}
