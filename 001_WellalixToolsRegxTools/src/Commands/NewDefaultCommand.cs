using System.IO;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Languages;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Commands
{
    /// <summary>
    /// Opens a new document from the default template of the first language, or an empty one when
    /// there is no such template. Created by hand, so it uses ServiceManager rather than an
    /// initialised service container.
    /// </summary>
    public class NewDefaultCommand : CommandBase
    {
        public NewDefaultCommand() : base("File.NewDefault")
        {
        }

        public override void Execute()
        {
            LanguageCollection languages = ServiceManager.LanguageManager.Languages;
            if (languages.Count > 0)
            {
                FileInfo template = new FileInfo(Path.Combine(ServiceManager.Settings.TemplatesPath, "Default." + languages[0].FileExtension));
                if (template.Exists)
                {
                    ServiceManager.EditorContainer.LoadFile(template, true);
                    return;
                }
            }
            ServiceManager.EditorContainer.LoadText("Default", "").IsTemplate = true;
        }

        protected override string SmallImageName
        {
            get { return "NewFile.png"; }
        }

        public override string Text
        {
            get { return "新建(&N)"; }
        }
    }
}
