/*
 * Wraps one file as a menu command. The constructor stores the file and a template flag, the menu
 * entry shows the file's name with a new-file icon, and executing it asks the editor container to
 * load that file with the stored flag.
 */
namespace Wellalix.Tools.RegxTools.Commands {
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Wellalix.Tools.Commands;
    using Wellalix.Tools.RegxTools;
    using Wellalix.Tools.RegxTools.Services;

    public class OpenFileMenuCommand : CommandBase {
        private FileInfo  _file;
        private Image _image;
        private bool _isTemplate;

        public OpenFileMenuCommand(FileInfo file, bool isTemplate)
            : base("File.OpenMenu") {
            this._file = file;
            this._isTemplate = isTemplate;
            this._image = Images.NewFile;
        }

        public override void Execute() {
            ServiceManager.EditorContainer.LoadFile(this._file, this._isTemplate);
        }

        public override Image SmallImage {
            get {
                return this._image;
            }
        }

        public override string Text {
            get {
                return this._file.Name;
            }
        }
    }
}
