namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// The submenus of a menu, found by text or index.
	/// </summary>
	public interface IMenuCollection
	{
		IMenu this[string text] { get; }
		IMenu this[int index] { get; }

		void Clear();
		void Remove(IMenu menu);
	}
}
