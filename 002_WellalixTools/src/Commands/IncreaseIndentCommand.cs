using System.Drawing;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Indents all the selected lines by one level.
	/// </summary>
	[AutoRegisterCommand]
	public class IncreaseIndentCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="IncreaseIndentCommand"/>.
		/// </summary>
		public IncreaseIndentCommand() : base("Edit.IncreaseIndent")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Indents every selected line by one level, not just the line the cursor is on.
			Editor.IncreaseIndent();
		}

		/// <summary>
		/// Gets the small image representing this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			// The image name is resolved by the base class; Magenta below is the colour treated as
			// transparent in this bitmap.
			get { return "IncreaseIndent.bmp"; }
		}

		/// <summary>
		/// Gets the transparency color for the small image.
		/// </summary>
		/// <value>Transparency color.</value>
		public override Color SmallImageTransparencyColor
		{
			// Pixels of exactly this colour are drawn transparent, so the image must use pure
			// magenta for its background.
			get { return Color.Magenta; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get { return "增加行缩进(&I)"; }
		}
	}
}
