// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which does not exist under Mono.
namespace IWshRuntimeLibrary
{
	/// <summary>
	/// The WScript.Shell object, reduced to creating shortcuts.
	/// </summary>
	public interface IWshShell_Class
	{
		/// <summary>
		/// Returns an <see cref="IWshShortcut_Class"/> that writes to PathLink when saved.
		/// </summary>
		object CreateShortcut(string PathLink);
	}
}
