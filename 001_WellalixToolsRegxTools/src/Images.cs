/*
 * Supplies the images of the program's menu and toolbar commands, each decoded from an embedded
 * resource named RegxTools.Resources. followed by the file name.
 */
using System.Drawing;

namespace Wellalix.Tools.RegxTools
{
    /// <summary>
    /// Images of the program's menus and buttons, read from its resources.
    /// </summary>
    internal static class Images
    {
        public static Image Build
        {
            get { return Load("Build.png"); }
        }

        public static Image Folder
        {
            get { return Load("Folder.png"); }
        }

        public static Image NewFile
        {
            get { return Load("NewFile.png"); }
        }

        public static Image Open
        {
            get { return Load("Open.png"); }
        }

        public static Image Start
        {
            get { return Load("Start.png"); }
        }

        private static Image Load(string name)
        {
            // Nothing is cached: each property read opens the resource stream and decodes a new
            // Image, so every read returns a separate object.
            return Image.FromStream(typeof(Images).Assembly.GetManifestResourceStream("RegxTools.Resources." + name));
        }
    }
}
