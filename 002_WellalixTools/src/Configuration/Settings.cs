/*
 * Holds the program's options in fields whose initializers are the defaults. It reads them from
 * the XML settings file with XmlSerializer and writes them back with Save. Default loads once and
 * hands out that same instance afterwards. Load returns a new object with the field defaults when
 * the file is missing or its XML cannot be deserialized. Every setter goes through Set, which
 * stores the value and raises PropertyChanged only when it differs from the old one, so assigning
 * an unchanged value notifies nobody.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace Wellalix.Tools.Configuration
{
	/// <summary>
	/// The program's persistent settings, kept in <see cref="Paths.SettingsFile"/>. Every property
	/// raises PropertyChanged under its own name, which is also a <see cref="SettingName"/> member.
	/// </summary>
	public class Settings : INotifyPropertyChanged
	{
		/// <summary>
		/// Cache behind Default; it stays null until Default is first read, and Default does not
		/// call Load again after that.
		/// </summary>
		private static Settings _default;

		private CustomSettingsCollection _customSettings = new CustomSettingsCollection();
		/// <summary>
		/// This property is get-only, so XmlSerializer fills this existing instance by calling Add
		/// for each stored path instead of assigning a new list.
		/// </summary>
		private ReferencesCollection _references = new ReferencesCollection();
		/// <summary>
		/// The initializers below are the defaults. XmlSerializer builds the object with the
		/// parameterless constructor and then sets only the elements found in the file, so an
		/// option missing from an older file keeps the value given here.
		/// </summary>
		private bool _whitespaceVisible = false;
		private bool _convertTabsToSpaces = false;
		private bool _enableBraceMatching = true;
		private bool _showLineNumbers = true;
		private bool _asteriskOnTab = true;
		private bool _showPathOnTab = false;
		private int _showPathOnTabLength = 30;
		private int _spacesPerTab = 4;
		private bool _multiRowTabs = false;
		private string _editorFontName = "Courier New";
		private float _editorFontSize = 10F;
		private string _outputFontName = "Courier New";
		private float _outputFontSize = 9F;
		private string _errorFontName = "Microsoft Sans Serif";
		private float _errorFontSize = 8.25F;
		/// <summary>
		/// Evaluated for each instance: Path.Combine joins the settings directory's full path with
		/// "Templates", giving a Templates subfolder of the settings directory.
		/// </summary>
		private string _templatesPath = Path.Combine(Paths.SettingsDirectory.FullName, "Templates");
		private string _savedSnippetsPath = Paths.MySnippetsDirectory.FullName;
		private bool _useCustomAssemblyName = false;
		private string _customAssemblyName = "";
		private bool _enableMethodSignature = true;
		private bool _enableMemberCompletion = true;
		private bool _showMethodInformation = true;
		private bool _forceRuntime = false;
		private string _forcedRuntimeVersion = "v4.0.30319";
		private bool _enableRegexBookmark = true;
		private bool _generateDebugSymbols = false;
		private bool _runFromCommandPrompt = false;
		private bool _redirectOutput = true;
		private bool _showRegxInput = true;
		/// <summary>
		/// Size and Point are structs, so Set compares them by value; assigning a FormSize of 900
		/// by 680 again raises nothing.
		/// </summary>
		private Size _formSize = new Size(900, 680);
		private bool _saveWindowLocation = true;
		private bool _windowIsMaximized = false;
		private Point _windowLocation = new Point(40, 40);
		private bool _minimizeToTray = false;
		private bool _startMinimized = false;
		private bool _minimizeToTrayOnClose = false;
		private int _outputPanelHeight = 180;
		private bool _showErrorsOutput = true;
		private bool _oneTime_Shortcuts = false;
		private bool _oneTime_SendTo = false;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The settings read from the settings file, or fresh ones when there is no readable file.
		/// </summary>
		public static Settings Default
		{
			get
			{
				if (_default == null)
				{
					// Load returns either the file's settings or a new object, and later reads of
					// Default get this cached instance.
					_default = Load(Paths.SettingsFile);
				}
				return _default;
			}
		}

		public static Settings Load(FileInfo file)
		{
			// A missing file is not an error; control falls through to fresh defaults. The file
			// argument must not be null, because FullName is read at once.
			if (File.Exists(file.FullName))
			{
				try
				{
					// The using block closes the reader even when Deserialize throws, so a failed
					// load does not leave the file open.
					using (StreamReader reader = new StreamReader(file.FullName))
					{
						// XmlSerializer reports malformed or mismatched XML as
						// InvalidOperationException, which the catch below takes. Errors from
						// opening the file, such as IOException or UnauthorizedAccessException,
						// are not caught and reach the caller.
						return (Settings) new XmlSerializer(typeof(Settings)).Deserialize(reader);
					}
				}
				catch (System.InvalidOperationException)
				{
					// An unreadable file gives way to fresh settings, written over it on the next save.
				}
			}
			return new Settings();
		}

		public void Save()
		{
			// Create does nothing when the folder already exists; without this call, StreamWriter
			// would throw DirectoryNotFoundException on the first save.
			Paths.SettingsDirectory.Create();
			// Writes to Paths.SettingsFile, whatever file was passed to Load, and replaces the
			// whole file.
			using (StreamWriter writer = new StreamWriter(Paths.SettingsFile.FullName))
			{
				// The public read/write properties and the References collection become elements;
				// the PropertyChanged event is not written.
				new XmlSerializer(typeof(Settings)).Serialize(writer, this);
			}
		}

		/// <summary>
		/// This is the shared setter. The static object.Equals handles null strings (null equals
		/// null and differs from any text) and compares boxed value types by value. For example,
		/// when EditorFontSize is 10, assigning 10 does nothing, while assigning 12 stores 12 and
		/// raises PropertyChanged with "EditorFontSize".
		/// </summary>
		private void Set<T>(ref T field, T value, string name)
		{
			if (!Equals(field, value))
			{
				// The field is stored before the event is raised, so handlers that read the
				// property back see the new value.
				field = value;
				// When there are no subscribers, the delegate is null, which is why it is checked.
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
		}

		/// <summary>
		/// Settings kept for other objects, see ISettingsManager.GetSettings.
		/// </summary>
		public CustomSettingsCollection CustomSettings
		{
			get { return _customSettings; }
		}

		public ReferencesCollection References
		{
			get { return _references; }
		}

		/// <summary>
		/// Every property below follows one pattern: a plain getter and a setter through Set with
		/// nameof. The event name therefore matches the property and its SettingName member.
		/// </summary>
		public bool WhitespaceVisible
		{
			get { return _whitespaceVisible; }
			set { Set(ref _whitespaceVisible, value, nameof(WhitespaceVisible)); }
		}

		public bool ConvertTabsToSpaces
		{
			get { return _convertTabsToSpaces; }
			set { Set(ref _convertTabsToSpaces, value, nameof(ConvertTabsToSpaces)); }
		}

		public bool EnableBraceMatching
		{
			get { return _enableBraceMatching; }
			set { Set(ref _enableBraceMatching, value, nameof(EnableBraceMatching)); }
		}

		public bool ShowLineNumbers
		{
			get { return _showLineNumbers; }
			set { Set(ref _showLineNumbers, value, nameof(ShowLineNumbers)); }
		}

		public bool AsteriskOnTab
		{
			get { return _asteriskOnTab; }
			set { Set(ref _asteriskOnTab, value, nameof(AsteriskOnTab)); }
		}

		public bool ShowPathOnTab
		{
			get { return _showPathOnTab; }
			set { Set(ref _showPathOnTab, value, nameof(ShowPathOnTab)); }
		}

		/// <summary>
		/// There is no range check: any int, including zero or a negative number, is stored and
		/// announced as given.
		/// </summary>
		public int ShowPathOnTabLength
		{
			get { return _showPathOnTabLength; }
			set { Set(ref _showPathOnTabLength, value, nameof(ShowPathOnTabLength)); }
		}

		/// <summary>
		/// This value is also unchecked and reaches subscribers exactly as set.
		/// </summary>
		public int SpacesPerTab
		{
			get { return _spacesPerTab; }
			set { Set(ref _spacesPerTab, value, nameof(SpacesPerTab)); }
		}

		public bool MultiRowTabs
		{
			get { return _multiRowTabs; }
			set { Set(ref _multiRowTabs, value, nameof(MultiRowTabs)); }
		}

		public string EditorFontName
		{
			get { return _editorFontName; }
			set { Set(ref _editorFontName, value, nameof(EditorFontName)); }
		}

		public float EditorFontSize
		{
			get { return _editorFontSize; }
			set { Set(ref _editorFontSize, value, nameof(EditorFontSize)); }
		}

		public string OutputFontName
		{
			get { return _outputFontName; }
			set { Set(ref _outputFontName, value, nameof(OutputFontName)); }
		}

		public float OutputFontSize
		{
			get { return _outputFontSize; }
			set { Set(ref _outputFontSize, value, nameof(OutputFontSize)); }
		}

		public string ErrorFontName
		{
			get { return _errorFontName; }
			set { Set(ref _errorFontName, value, nameof(ErrorFontName)); }
		}

		public float ErrorFontSize
		{
			get { return _errorFontSize; }
			set { Set(ref _errorFontSize, value, nameof(ErrorFontSize)); }
		}

		public string TemplatesPath
		{
			get { return _templatesPath; }
			set { Set(ref _templatesPath, value, nameof(TemplatesPath)); }
		}

		public string SavedSnippetsPath
		{
			get { return _savedSnippetsPath; }
			set { Set(ref _savedSnippetsPath, value, nameof(SavedSnippetsPath)); }
		}

		public bool UseCustomAssemblyName
		{
			get { return _useCustomAssemblyName; }
			set { Set(ref _useCustomAssemblyName, value, nameof(UseCustomAssemblyName)); }
		}

		public string CustomAssemblyName
		{
			get { return _customAssemblyName; }
			set { Set(ref _customAssemblyName, value, nameof(CustomAssemblyName)); }
		}

		public bool EnableMethodSignature
		{
			get { return _enableMethodSignature; }
			set { Set(ref _enableMethodSignature, value, nameof(EnableMethodSignature)); }
		}

		public bool EnableMemberCompletion
		{
			get { return _enableMemberCompletion; }
			set { Set(ref _enableMemberCompletion, value, nameof(EnableMemberCompletion)); }
		}

		public bool ShowMethodInformation
		{
			get { return _showMethodInformation; }
			set { Set(ref _showMethodInformation, value, nameof(ShowMethodInformation)); }
		}

		public bool ForceRuntime
		{
			get { return _forceRuntime; }
			set { Set(ref _forceRuntime, value, nameof(ForceRuntime)); }
		}

		/// <summary>
		/// Strings compare by content through Equals, so assigning the same version text again
		/// raises nothing.
		/// </summary>
		public string ForcedRuntimeVersion
		{
			get { return _forcedRuntimeVersion; }
			set { Set(ref _forcedRuntimeVersion, value, nameof(ForcedRuntimeVersion)); }
		}

		public bool EnableRegexBookmark
		{
			get { return _enableRegexBookmark; }
			set { Set(ref _enableRegexBookmark, value, nameof(EnableRegexBookmark)); }
		}

		public bool GenerateDebugSymbols
		{
			get { return _generateDebugSymbols; }
			set { Set(ref _generateDebugSymbols, value, nameof(GenerateDebugSymbols)); }
		}

		public bool RunFromCommandPrompt
		{
			get { return _runFromCommandPrompt; }
			set { Set(ref _runFromCommandPrompt, value, nameof(RunFromCommandPrompt)); }
		}

		public bool RedirectOutput
		{
			get { return _redirectOutput; }
			set { Set(ref _redirectOutput, value, nameof(RedirectOutput)); }
		}

		public bool ShowRegxInput
		{
			get { return _showRegxInput; }
			set { Set(ref _showRegxInput, value, nameof(ShowRegxInput)); }
		}

		public Size FormSize
		{
			get { return _formSize; }
			set { Set(ref _formSize, value, nameof(FormSize)); }
		}

		public bool SaveWindowLocation
		{
			get { return _saveWindowLocation; }
			set { Set(ref _saveWindowLocation, value, nameof(SaveWindowLocation)); }
		}

		public bool WindowIsMaximized
		{
			get { return _windowIsMaximized; }
			set { Set(ref _windowIsMaximized, value, nameof(WindowIsMaximized)); }
		}

		public Point WindowLocation
		{
			get { return _windowLocation; }
			set { Set(ref _windowLocation, value, nameof(WindowLocation)); }
		}

		public bool MinimizeToTray
		{
			get { return _minimizeToTray; }
			set { Set(ref _minimizeToTray, value, nameof(MinimizeToTray)); }
		}

		public bool StartMinimized
		{
			get { return _startMinimized; }
			set { Set(ref _startMinimized, value, nameof(StartMinimized)); }
		}

		public bool MinimizeToTrayOnClose
		{
			get { return _minimizeToTrayOnClose; }
			set { Set(ref _minimizeToTrayOnClose, value, nameof(MinimizeToTrayOnClose)); }
		}

		public int OutputPanelHeight
		{
			get { return _outputPanelHeight; }
			set { Set(ref _outputPanelHeight, value, nameof(OutputPanelHeight)); }
		}

		public bool ShowErrorsOutput
		{
			get { return _showErrorsOutput; }
			set { Set(ref _showErrorsOutput, value, nameof(ShowErrorsOutput)); }
		}

		public bool OneTime_Shortcuts
		{
			get { return _oneTime_Shortcuts; }
			set { Set(ref _oneTime_Shortcuts, value, nameof(OneTime_Shortcuts)); }
		}

		public bool OneTime_SendTo
		{
			get { return _oneTime_SendTo; }
			set { Set(ref _oneTime_SendTo, value, nameof(OneTime_SendTo)); }
		}
	}
}
