/*
 * Has one member for each settable property of Settings, in the same order and with the same
 * spelling. The name string that PropertyChanged carries can therefore be turned into a member
 * with Enum.Parse.
 */
namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// Names of the <see cref="Settings"/> properties, as PropertyChanged raises them.
	/// </summary>
	public enum SettingName
	{
		/// <summary>
		/// Values count from zero in declaration order, so inserting or reordering members shifts
		/// the number of every member after that point.
		/// </summary>
		WhitespaceVisible,
		ConvertTabsToSpaces,
		EnableBraceMatching,
		ShowLineNumbers,
		AsteriskOnTab,
		ShowPathOnTab,
		ShowPathOnTabLength,
		SpacesPerTab,
		MultiRowTabs,
		EditorFontName,
		EditorFontSize,
		OutputFontName,
		OutputFontSize,
		ErrorFontName,
		ErrorFontSize,
		TemplatesPath,
		SavedSnippetsPath,
		UseCustomAssemblyName,
		CustomAssemblyName,
		EnableMethodSignature,
		EnableMemberCompletion,
		ShowMethodInformation,
		ForceRuntime,
		ForcedRuntimeVersion,
		EnableRegexBookmark,
		GenerateDebugSymbols,
		RunFromCommandPrompt,
		RedirectOutput,
		ShowRegxInput,
		FormSize,
		SaveWindowLocation,
		WindowIsMaximized,
		WindowLocation,
		MinimizeToTray,
		StartMinimized,
		MinimizeToTrayOnClose,
		OutputPanelHeight,
		ShowErrorsOutput,
		OneTime_Shortcuts,
		OneTime_SendTo
	}
}
