using System.ComponentModel.Design;

namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// A page of the options dialog.
	/// </summary>
	public interface ISettingsControl
	{
		/// <summary>
		/// Called once, before the page is shown, to fill it from the settings.
		/// </summary>
		void Initialize(ServiceContainer serviceContainer);
		/// <summary>
		/// Writes the page's values back to the settings.
		/// </summary>
		void Save();
	}
}
