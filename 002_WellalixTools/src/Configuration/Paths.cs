using System;
using System.IO;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Provides a central location for paths program-wide.
	/// </summary>
	public class Paths
	{
		/// <summary>
		/// Each path is built on first access and cached for the life of the process.
		/// </summary>
		private static DirectoryInfo _intelliSenseDirectory;
		private static DirectoryInfo _mySnippetsDirectory;
		private static DirectoryInfo _settingsDirectory;
		private static FileInfo _settingsFilename;
		private static DirectoryInfo _syntaxHighlightingDirectory;
		private static FileInfo _toolbarSettingsFilename;

		/// <summary>
		/// Directory for IntelliSense files.
		/// </summary>
		public static DirectoryInfo IntelliSenseDirectory
		{
			get
			{
				if (_intelliSenseDirectory == null)
				{
					// Under SettingsDirectory, so it moves with that directory.
					_intelliSenseDirectory = new DirectoryInfo(
						Path.Combine(SettingsDirectory.FullName, "IntelliSense")
						);
				}

				return _intelliSenseDirectory;
			}
		}

		/// <summary>
		/// Directory to store Snippets.
		/// </summary>
		public static DirectoryInfo MySnippetsDirectory
		{
			get
			{
				if (_mySnippetsDirectory == null)
				{
					// Under the user's personal folder.
					_mySnippetsDirectory = new DirectoryInfo(
						Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.Personal), 
						"My Snippets"
						)
						);
				}

				return _mySnippetsDirectory;
			}
		}

		/// <summary>
		/// Directory to store cached settings.
		/// </summary>
		public static DirectoryInfo SettingsDirectory
		{
			get
			{
				if (_settingsDirectory == null)
				{
					// Under the roaming application data folder; all other settings paths derive
					// from this one.
					_settingsDirectory = new DirectoryInfo(
						Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
						"RegexEditor")
						);
				}

				return _settingsDirectory;
			}
		}

		/// <summary>
		/// File used to store persistent settings.
		/// </summary>
		public static FileInfo SettingsFile
		{
			get
			{
				// Only the path is built here; the file is not created or checked.
				if (_settingsFilename == null)
				{
					_settingsFilename = new FileInfo(
						Path.Combine(SettingsDirectory.FullName, "UserSettings.xml")
						);
				}

				return _settingsFilename;
			}
		}

		/// <summary>
		/// Directory for syntax highlighting files.
		/// </summary>
		public static DirectoryInfo SyntaxHighlightingDirectory
		{
			get
			{
				if (_syntaxHighlightingDirectory == null)
				{
					// Under SettingsDirectory.
					_syntaxHighlightingDirectory = new DirectoryInfo(
						Path.Combine(SettingsDirectory.FullName, "SyntaxHighlighting")
						);
				}

				return _syntaxHighlightingDirectory;
			}
		}

		/// <summary>
		/// File used to store persistent toolbar settings.
		/// </summary>
		public static FileInfo ToolbarSettingsFile
		{
			get
			{
				if (_toolbarSettingsFilename == null)
				{
					// Kept apart from UserSettings.xml in the same directory.
					_toolbarSettingsFilename = new FileInfo(
						Path.Combine(SettingsDirectory.FullName, "ToolbarSettings.xml")
						);
				}

				return _toolbarSettingsFilename;
			}
		}
	}
}
