/*
 * Static holder of the one ServiceContainer shared across the program. Each accessor looks up its
 * service by type on every call and casts it, so it returns null until that service is added to
 * Instance. A registered object that is not of the accessor's type makes the cast throw. Services
 * must therefore be registered before anything reads these properties.
 */
using System.ComponentModel.Design;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.RegxTools.Services
{
    /// <summary>
    /// The program's one service container, with typed accessors for the services Main registers.
    /// </summary>
    public static class ServiceManager
    {
        /// <summary>
        /// Created once when the type initialises and never replaced, so any reference taken to
        /// Instance stays current.
        /// </summary>
        private static ServiceContainer _instance = new ServiceContainer();

        public static ServiceContainer Instance
        {
            get { return _instance; }
        }

        public static IApplication Application
        {
            get { return (IApplication)_instance.GetService(typeof(IApplication)); }
        }

        public static BuildService BuildService
        {
            get { return (BuildService)_instance.GetService(typeof(BuildService)); }
        }

        public static CommandManager CommandManager
        {
            // Looked up under the ICommandManager interface, so an object registered only under
            // the concrete CommandManager type is not found here.
            get { return (CommandManager)_instance.GetService(typeof(Wellalix.Tools.Commands.ICommandManager)); }
        }

        /// <summary>
        /// The selected editor, or null when no document is open.
        /// </summary>
        public static IEditor Editor
        {
            // Returns null when no editor container is registered, instead of throwing.
            get { return EditorContainer == null ? null : EditorContainer.SelectedEditor; }
        }

        public static IEditorContainer EditorContainer
        {
            get { return (IEditorContainer)_instance.GetService(typeof(IEditorContainer)); }
        }

        public static FindReplaceService FindReplace
        {
            get { return (FindReplaceService)_instance.GetService(typeof(FindReplaceService)); }
        }

        public static ILanguageManager LanguageManager
        {
            get { return (ILanguageManager)_instance.GetService(typeof(ILanguageManager)); }
        }

        /// <summary>
        /// This is not the Properties.Settings class, whose namespace is not imported here.
        /// </summary>
        public static Settings Settings
        {
            get { return (Settings)_instance.GetService(typeof(Settings)); }
        }

        public static ISettingsManager SettingsManager
        {
            get { return (ISettingsManager)_instance.GetService(typeof(ISettingsManager)); }
        }
    }
}
