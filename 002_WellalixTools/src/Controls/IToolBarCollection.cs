namespace Wellalix.Tools.Controls
{
	/// <summary>
	/// Handles a <see cref="IToolBarCollection.ToolBarAdded"/> event.
	/// </summary>
	public delegate void ToolBarEventHandler(object sender, ToolBarEventArgs e);

	/// <summary>
	/// The program's toolbars, found by name.
	/// </summary>
	public interface IToolBarCollection
	{
		event ToolBarEventHandler ToolBarAdded;

		IToolBar AddToolBar(string name, bool visible);

		IToolBar this[string name] { get; }
	}
}
