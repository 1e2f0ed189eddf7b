using System.Collections;
using System.Collections.Specialized;

namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Provides an alias for language items.
	/// </summary>
	public class AliasProvider : IAliasProvider
	{
		/// <summary>
		/// Maps type name to alias; the key comparison follows the caseSensitive flag passed to the
		/// constructor.
		/// </summary>
		private IDictionary _aliases;

		/// <summary>
		/// Constructs a new instance of <see cref="AliasProvider"/>.
		/// </summary>
		public AliasProvider(bool caseSensitive)
		{
			// HybridDictionary compares keys exactly, while the case-insensitive hashtable treats
			// "Int" and "int" as the same key.
			if (caseSensitive)
			{
				_aliases = new HybridDictionary();
			}
			else
			{
				_aliases = CollectionsUtil.CreateCaseInsensitiveHashtable();
			}
		}

		/// <summary>
		/// Adds an alias for the specified type name.
		/// </summary>
		/// <param name="typeName">Name of the type to get an alias for.</param>
		/// <param name="alias">The alias.</param>
		public void AddAlias(string alias, string typeName)
		{
			// IDictionary.Add throws if the type name is already present, so each type name can
			// have only one alias.
			_aliases.Add(typeName, alias);
		}

		/// <summary>
		/// Gets an alias for the specified type name.
		/// </summary>
		/// <param name="typeName">Name of the type to get an alias for.</param>
		/// <returns>The alias, or an empty string if one is not available.</returns>
		public string GetAlias(string typeName)
		{
			return (string) _aliases[typeName] ?? string.Empty;
		}
	}
}
