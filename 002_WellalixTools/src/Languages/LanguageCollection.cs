using System.Collections;

namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Contains a collection of languages.
	/// </summary>
	public class LanguageCollection : CollectionBase
	{
		/// <summary>
		/// Adds a <see cref="ILanguage"/> instance to the collection.
		/// </summary>
		/// <param name="language"><see cref="ILanguage"/> instance to add.</param>
		/// <returns>The index of the newly added item.</returns>
		public int Add(ILanguage language)
		{
			// Adds to InnerList directly, skipping CollectionBase's OnInsert hooks.
			return InnerList.Add(language);
		}

		/// <summary>
		/// Gets a <see cref="ILanguage"/> instance at the specified index.
		/// </summary>
		/// <value>A <see cref="ILanguage"/> instance.</value>
		public ILanguage this[int index]
		{
			get
			{
				// Read-only indexer; languages are added only through Add.
				return (ILanguage) InnerList[index];
			}
		}
	}
}
