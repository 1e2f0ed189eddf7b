using System.ComponentModel;
using Wellalix.Tools.Configuration;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Toggles white space viewing.
	/// </summary>
	[AutoRegisterCommand]
	public class ViewWhiteSpaceCommand : TextEditorCommand
	{
		/// <summary>
		/// Constructs a new instance of <see cref="ViewWhiteSpaceCommand"/>.
		/// </summary>
		public ViewWhiteSpaceCommand() : base("Edit.ViewWhiteSpace")
		{}

		/// <summary>
		/// Executes the command.
		/// </summary>
		public override void Execute()
		{
			// Only the setting is changed; the selected state follows through the PropertyChanged
			// handler.
			Settings.WhitespaceVisible = !Settings.WhitespaceVisible;
		}

		/// <summary>
		/// Used to perform command initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			base.OnInitialize();
			// Subscribing here keeps the checked state in step when the setting is changed from
			// anywhere else.
			Settings.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);
			
			// Sets the initial state, since no change event has fired yet.
			SetState();
		}

		/// <summary>
		/// Updates the selected state from the white space visibility setting.
		/// </summary>
		protected void SetState()
		{
			// The check mark mirrors the setting directly.
			Selected = Settings.WhitespaceVisible;
		}

		private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Other setting changes are ignored; only this name affects the command state.
			if (e.PropertyName == SettingName.WhitespaceVisible.ToString())
			{
				SetState();
			}
		}

		/// <summary>
		/// Specifies the small image to use for this command.
		/// </summary>
		/// <value>Small Image.</value>
		protected override string SmallImageName
		{
			get { return "ViewWhiteSpace.png"; }
		}

		/// <summary>
		/// The text to display for this command.
		/// </summary>
		/// <value>Command text.</value>
		public override string Text
		{
			get
			{
				return "显示空白(&W)";
			}
		}
	}
}
