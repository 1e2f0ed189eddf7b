// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which does not exist under Mono.
using System.IO;

namespace IWshRuntimeLibrary
{
	/// <summary>
	/// There is no shell link format here, so the shortcut is a freedesktop-style key=value file.
	/// </summary>
	public class IWshShortcut_Class : IWshShortcut
	{
		private string _pathLink;

		public IWshShortcut_Class(string pathLink)
		{
			_pathLink = pathLink;
		}

		public string Description { get; set; }
		public string TargetPath { get; set; }
		public string IconLocation { get; set; }
		public string WorkingDirectory { get; set; }

		/// <summary>
		/// Writes or overwrites the file, creating its folder when missing.
		/// </summary>
		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_pathLink)));
			File.WriteAllText(_pathLink,
				"[Desktop Entry]\n" +
				"Type=Application\n" +
				"Name=" + Path.GetFileNameWithoutExtension(_pathLink) + "\n" +
				"Comment=" + Description + "\n" +
				"Exec=" + TargetPath + "\n" +
				"Icon=" + IconLocation + "\n" +
				"Path=" + WorkingDirectory + "\n");
		}
	}
}
