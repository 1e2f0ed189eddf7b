// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which does not exist under Mono.
namespace IWshRuntimeLibrary
{
	public class IWshShell_ClassClass : IWshShell_Class
	{
		public object CreateShortcut(string PathLink)
		{
			return new IWshShortcut_Class(PathLink);
		}
	}
}
