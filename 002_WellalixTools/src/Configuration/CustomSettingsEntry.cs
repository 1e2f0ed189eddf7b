using System;
using System.Xml.Serialization;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Represents persistent settings for a particular object.
	/// </summary>
	public class CustomSettingsEntry
	{
		/// <summary>
		/// Serialized as an XML attribute.
		/// </summary>
		private Guid _guid;
		private string _name;
		/// <summary>
		/// Created with the entry, so Settings is never null.
		/// </summary>
		private SettingCollection _settings = new SettingCollection();

		/// <summary>
		/// Guid of the object to store settings for.
		/// </summary>
		[XmlAttribute]
		public Guid Guid
		{
			get
			{
				return _guid;
			}
			set
			{
				_guid = value;
			}
		}

		/// <summary>
		/// Name of the object to store settings for.
		/// </summary>
		[XmlAttribute]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Settings for the object.
		/// </summary>
		public SettingCollection Settings
		{
			// Read-only reference; callers change the contents, not the collection.
			get
			{
				return _settings;
			}
		}
	}
}
