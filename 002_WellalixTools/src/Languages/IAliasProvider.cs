namespace Wellalix.Tools.Languages
{
	/// <summary>
	/// Provides aliases for language items.
	/// </summary>
	public interface IAliasProvider
	{
		void AddAlias(string alias, string typeName);
		string GetAlias(string typeName);
	}
}
