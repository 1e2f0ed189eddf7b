using System.Collections;
using System.Xml.Serialization;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains a collection of <see cref="CustomSettingsEntry"/> instances.
	/// </summary>
	public class CustomSettingsCollection : CollectionBase
	{
		/// <summary>
		/// Adds a <see cref="CustomSettingsEntry"/> to the list.
		/// </summary>
		/// <param name="settingsEntry"><see cref="CustomSettingsEntry"/> to add.</param>
		/// <returns>The index of the newly added item.</returns>
		public int Add(CustomSettingsEntry settingsEntry)
		{
			// Adds to InnerList directly, skipping CollectionBase's OnInsert hooks.
			return InnerList.Add(settingsEntry);
		}

		/// <summary>
		/// Gets or sets a <see cref="CustomSettingsEntry"/> instance at the specified index.
		/// </summary>
		/// <value>A <see cref="CustomSettingsEntry"/> instance.</value>
		public CustomSettingsEntry this[int index]
		{
			get
			{
				// Throws if the stored item is not a CustomSettingsEntry.
				return (CustomSettingsEntry) InnerList[index];
			}
			set
			{
				// Replaces the entry at the index; an index out of range throws.
				InnerList[index] = value;
			}
		}
	}
}
