/*
 * Declares settings retrieval keyed by a Guid and a name, and registration of settings controls by
 * their Type.
 */
using System;
using Wellalix.Tools.Configuration;

namespace Wellalix.Tools.Services
{
    public interface ISettingsManager
    {
        SettingCollection GetSettings(Guid guid, string name);
        void RegisterSettingsControl(Type controlType, string text);
        void UnregisterSettingsControl(Type controlType);
    }
}
