using System.Collections;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Contains a collection of <see cref="SnippetInfo"/> instances.
	/// </summary>
	public class SnippetInfoCollection : CollectionBase
	{
		/// <summary>
		/// Adds a <see cref="SnippetInfo"/> to the list.
		/// </summary>
		/// <param name="snippetInfo"><see cref="SnippetInfo"/> to add.</param>
		/// <returns>The index of the newly added item.</returns>
		public int Add(SnippetInfo snippetInfo)
		{
			// Stores the item in InnerList directly, so CollectionBase's OnInsert hooks are not
			// run and no type check applies beyond the parameter type.
			return InnerList.Add(snippetInfo);
		}

		/// <summary>
		/// Removes a <see cref="SnippetInfo"/> instance from the list.
		/// </summary>
		/// <param name="snippetInfo"><see cref="SnippetInfo"/> to remove.</param>
		public void Remove(SnippetInfo snippetInfo)
		{
			InnerList.Remove(snippetInfo);
		}

		/// <summary>
		/// Gets or sets a <see cref="SnippetInfo"/> instance at the specified index.
		/// </summary>
		/// <value>A <see cref="SnippetInfo"/> instance.</value>
		public SnippetInfo this[int index]
		{
			get
			{
				// The cast throws if InnerList holds an item that is not a SnippetInfo.
				return (SnippetInfo) InnerList[index];
			}
			set
			{
				InnerList[index] = value;
			}
		}
	}
}
