using System;
using System.Collections.Generic;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools.Services
{
    /// <summary>
    /// Keeps the options pages in the order they were registered, and the custom settings of
    /// other objects in <see cref="Settings.CustomSettings"/>.
    /// </summary>
    public class SettingsManager : ISettingsManager
    {
        private List<KeyValuePair<Type, string>> _settingsControls = new List<KeyValuePair<Type, string>>();

        /// <summary>
        /// Control type and page name of each registered page; "A|B" puts page B under page A.
        /// </summary>
        public IList<KeyValuePair<Type, string>> SettingsControls
        {
            get { return _settingsControls.AsReadOnly(); }
        }

        /// <summary>
        /// Returns the settings kept under the guid, adding an empty entry the first time.
        /// </summary>
        public SettingCollection GetSettings(Guid guid, string name)
        {
            CustomSettingsCollection entries = ServiceManager.Settings.CustomSettings;
            foreach (CustomSettingsEntry entry in entries)
            {
                if (entry.Guid == guid)
                {
                    return entry.Settings;
                }
            }
            CustomSettingsEntry newEntry = new CustomSettingsEntry();
            newEntry.Guid = guid;
            newEntry.Name = name;
            entries.Add(newEntry);
            return newEntry.Settings;
        }

        public void RegisterSettingsControl(Type controlType, string text)
        {
            _settingsControls.Add(new KeyValuePair<Type, string>(controlType, text));
        }

        public void UnregisterSettingsControl(Type controlType)
        {
            _settingsControls.RemoveAll(delegate(KeyValuePair<Type, string> page) { return page.Key == controlType; });
        }
    }
}
