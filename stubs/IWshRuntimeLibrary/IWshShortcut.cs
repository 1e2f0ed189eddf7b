// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which does not exist under Mono.
namespace IWshRuntimeLibrary
{
	/// <summary>
	/// A shell shortcut; Save writes it to the path given to CreateShortcut.
	/// </summary>
	public interface IWshShortcut
	{
		string Description { set; }
		string TargetPath { set; }
		string IconLocation { set; }
		string WorkingDirectory { set; }
		void Save();
	}
}
