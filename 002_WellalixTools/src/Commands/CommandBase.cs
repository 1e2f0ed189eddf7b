using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using Wellalix.Tools.Configuration;
using Wellalix.Tools.Services;

namespace Wellalix.Tools.Commands
{
	/// <summary>
	/// Serves as a base class for commands. Services are reached through the container handed to
	/// <see cref="Initialize"/>.
	/// </summary>
	public abstract class CommandBase : ICommand
	{
		private bool _enabled = true;
		private string _name;
		private bool _selected;
		private ServiceContainer _serviceContainer;
		private Image _smallImage;

		public event EventHandler EnabledChanged;
		public event EventHandler SelectedChanged;
		public event EventHandler TextChanged;

		/// <summary>
		/// Constructs a new instance of <see cref="CommandBase"/>.
		/// </summary>
		/// <param name="name">Command id, such as "File.Close".</param>
		protected CommandBase(string name)
		{
			_name = name;
		}

		/// <summary>
		/// Hands the service container to the command, then runs <see cref="OnInitialize"/>.
		/// </summary>
		public virtual void Initialize(ServiceContainer serviceContainer)
		{
			_serviceContainer = serviceContainer;
			OnInitialize();
		}

		/// <summary>
		/// Used to perform command initialization.
		/// </summary>
		protected virtual void OnInitialize()
		{}

		public abstract void Execute();

		/// <summary>
		/// Raises TextChanged, so menus can refresh the command's text.
		/// </summary>
		protected void OnTextChanged()
		{
			if (TextChanged != null)
			{
				TextChanged(this, EventArgs.Empty);
			}
		}

		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled != value)
				{
					_enabled = value;
					if (EnabledChanged != null)
					{
						EnabledChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_selected != value)
				{
					_selected = value;
					if (SelectedChanged != null)
					{
						SelectedChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Command id given to the constructor.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// The image named by <see cref="SmallImageName"/>, read from the resources of the
		/// command's assembly, or null when the command names none.
		/// </summary>
		public virtual Image SmallImage
		{
			get
			{
				if (_smallImage == null && SmallImageName != null)
				{
					Stream stream = GetType().Assembly.GetManifestResourceStream(GetType().Assembly.GetName().Name + ".Resources." + SmallImageName);
					if (stream != null)
					{
						_smallImage = Image.FromStream(stream);
					}
				}
				return _smallImage;
			}
		}

		/// <summary>
		/// File name of the command's image among the assembly's resources.
		/// </summary>
		protected virtual string SmallImageName
		{
			get { return null; }
		}

		public virtual Color SmallImageTransparencyColor
		{
			get { return Color.Empty; }
		}

		public abstract string Text
		{
			get;
		}

		protected ServiceContainer ServiceContainer
		{
			get { return _serviceContainer; }
		}

		protected IEditorContainer EditorContainer
		{
			get { return (IEditorContainer) _serviceContainer.GetService(typeof(IEditorContainer)); }
		}

		/// <summary>
		/// The selected editor, or null when none is open.
		/// </summary>
		protected IEditor Editor
		{
			get { return EditorContainer.SelectedEditor; }
		}

		protected Settings Settings
		{
			get { return (Settings) _serviceContainer.GetService(typeof(Settings)); }
		}
	}
}
