using System;
using System.Collections;
using System.Reflection;
using Wellalix.Tools.Commands;

namespace Wellalix.Tools.RegxTools.Services
{
    /// <summary>
    /// Holds one command of each type, initialised with the program's service container.
    /// </summary>
    public class CommandManager : ICommandManager
    {
        private Hashtable _commands = new Hashtable();
        private ArrayList _addInCommands = new ArrayList();

        public ICommand this[Type commandType]
        {
            get { return (ICommand)_commands[commandType]; }
        }

        /// <summary>
        /// Commands that add-ins registered, in the order they were loaded.
        /// </summary>
        public ICommand[] AddInCommands
        {
            get { return (ICommand[])_addInCommands.ToArray(typeof(ICommand)); }
        }

        public ICommand Add(ICommand command)
        {
            CommandBase commandBase = command as CommandBase;
            if (commandBase != null)
            {
                commandBase.Initialize(ServiceManager.Instance);
            }
            _commands[command.GetType()] = command;
            return command;
        }

        /// <summary>
        /// Registers the [AutoRegisterCommand] commands of the library and of the program.
        /// </summary>
        public void RegisterAssemblies()
        {
            RegisterAssembly(typeof(CommandBase).Assembly);
            RegisterAssembly(typeof(CommandManager).Assembly);
        }

        /// <summary>
        /// Creates and adds every non-abstract [AutoRegisterCommand] command of the assembly, and
        /// returns them.
        /// </summary>
        public ICommand[] RegisterAssembly(Assembly assembly)
        {
            ArrayList added = new ArrayList();
            foreach (Type type in assembly.GetTypes())
            {
                if (!type.IsAbstract && typeof(ICommand).IsAssignableFrom(type) && type.IsDefined(typeof(AutoRegisterCommandAttribute), false))
                {
                    added.Add(Add((ICommand)Activator.CreateInstance(type)));
                }
            }
            return (ICommand[])added.ToArray(typeof(ICommand));
        }

        /// <summary>
        /// Registers an add-in's commands and remembers them for the editor's context menu.
        /// </summary>
        public void RegisterAddIn(Assembly assembly)
        {
            _addInCommands.AddRange(RegisterAssembly(assembly));
        }
    }
}
