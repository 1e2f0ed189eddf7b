using System.Xml.Serialization;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains information for a single setting item.
	/// </summary>
	public class Setting
	{
		/// <summary>
		/// The name of the setting.
		/// </summary>
		[XmlAttribute]
		public string Name;

		/// <summary>
		/// The value for this setting.
		/// </summary>
		[XmlAttribute]
		public string Value;

		/// <summary>
		/// Constructs a new instance of <see cref="Setting"/>.
		/// </summary>
		public Setting()
		{}

		/// <summary>
		/// Constructs a new instance of <see cref="Setting"/>.
		/// </summary>
		/// <param name="name">Name of the setting.</param>
		/// <param name="value">Value of the setting.</param>
		public Setting(string name, string value)
		{
			// Both attributes are serialized as XML attributes of the element.
			Name = name;
			// Value is stored as a string; callers convert it to the setting's real type.
			Value = value;
		}
	}
}
