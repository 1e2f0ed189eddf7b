using System;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains event data for a changed setting.
	/// </summary>
	public class SettingValueChangedEventArgs : System.EventArgs
	{
		private string _settingName;

		/// <summary>
		/// Constructs a new instance of <see cref="SettingValueChangedEventArgs"/>.
		/// </summary>
		/// <param name="settingName">Name of the setting that has changed.</param>
		public SettingValueChangedEventArgs(string settingName)
		{
			// Kept as a string so any setting name can be reported.
			_settingName = settingName;
		}

		/// <summary>
		/// Gets the name of the setting that has changed.
		/// </summary>
		/// <value>Name of the setting that has changed.</value>
		public string SettingName
		{
			get
			{
				return _settingName;
			}
		}
	}
}
