namespace Wellalix.Tools.RegxTools.Properties
{
    /// <summary>
    /// The program's application settings; it has none of its own yet, the user's settings live in
    /// Wellalix.Tools.Configuration.Settings.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings _default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _default; }
        }
    }
}
