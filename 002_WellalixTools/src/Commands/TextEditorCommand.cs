using System;
using System.ComponentModel.Design;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// A command that acts on the selected editor, and so is enabled only while an editor is open.
	/// </summary>
	public abstract class TextEditorCommand : CommandBase
	{
		protected TextEditorCommand(string name) : base(name)
		{}

		public override void Initialize(ServiceContainer serviceContainer)
		{
			base.Initialize(serviceContainer);
			EditorContainer.SelectedEditorChanged += delegate(object sender, EventArgs e)
			{
				Enabled = (Editor != null);
			};
			Enabled = (Editor != null);
		}
	}
}
