using System.Windows.Forms;


namespace Wellalix.Tools.RegxTools
{
	/// <summary>
	/// Associates a name with a shortcut key.
	/// </summary>
	class KeyboardMapping
	{
		/// <summary>
		/// Plain holder; both values can be changed after construction and are not checked.
		/// </summary>
		private string _name;
		private Keys _shortcut;

		public KeyboardMapping(string name, Keys shortcut)
		{
			_name = name;
			_shortcut = shortcut;
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public Keys Shortcut
		{
			get { return _shortcut; }
			set { _shortcut = value; }
		}
	}
}
