using System.Collections;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains a collection of <see cref="Setting"/> instances.
	/// </summary>
	public class SettingCollection : CollectionBase
	{
		public int Add(Setting setting)
		{
			return InnerList.Add(setting);
		}

		public Setting this[int index]
		{
			get { return (Setting) InnerList[index]; }
			set { InnerList[index] = value; }
		}
	}
}
