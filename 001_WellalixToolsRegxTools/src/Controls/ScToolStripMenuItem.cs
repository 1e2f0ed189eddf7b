/*
 * A menu strip item that wraps a command. It takes its text, shortcut, enabled state and image
 * from the command, runs the command when clicked and reports any exception in a message box. It
 * follows the command's EnabledChanged event and moves onto the owner's thread when needed. It
 * also acts as the menu collection for its own drop-down: it adds submenus, command items, toggle
 * items and separators, and finds children by text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Wellalix.Tools.Controls;
using Wellalix.Tools.Commands;
using Wellalix.Tools.RegxTools.Services;

namespace Wellalix.Tools.RegxTools.Controls
{
    internal class ScToolStripMenuItem : ToolStripMenuItem, IMenu, IMenuCollection, IMenuItem
    {
        /// <summary>
        /// Null for items created from plain text, which only hold submenus.
        /// </summary>
        private ICommand _command;

        /// <summary>
        /// Same as the two-argument constructor with no shortcut key.
        /// </summary>
        public ScToolStripMenuItem(ICommand command) : this(command, Keys.None)
        {
        }

        public ScToolStripMenuItem(string text) : base(text)
        {
        }

        public ScToolStripMenuItem(ICommand command, Keys shortcutKeys)
            : base(command.Text)
        {
            _command = command;
            _command.EnabledChanged += new EventHandler(Command_EnabledChanged);

            ShortcutKeys = shortcutKeys;
            Enabled = command.Enabled;
            if (command.SmallImage != null)
            {
                // new Bitmap copies the image, so the item does not share the command's image
                // object.
                Image = (Image)new Bitmap(command.SmallImage);
                // Color.Empty means no transparency colour is set, and the image is then used as
                // it is.
                if (command.SmallImageTransparencyColor != Color.Empty)
                {
                    ImageTransparentColor = command.SmallImageTransparencyColor;
                }
            }
        }

        #region Command Event Handlers

        private void Command_EnabledChanged(object sender, EventArgs e)
        {
            SetVisualState();
        }

        #endregion

        #region Private Methods

        protected override void OnClick(EventArgs e)
        {
            // The base click runs first, so Click handlers fire before the command executes.
            base.OnClick(e);
            // This check is here because if a model that is instantiated on
            // startup with a Command of null.  FindMenu will return it
            if (_command != null)
            {
                try
                {
                    _command.Execute();
                }
                catch (Exception ex)
                {
                    // Only the message is shown and the exception is not rethrown, so a failing
                    // command leaves the menu working.
                    MessageBox.Show(string.Format("An unhandled exception was thrown while executing the '{0}' command:\n\n{1}", _command.GetType().Name, ex.Message), "Error in command", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        private void SetVisualState()
        {
            // There are some instances where this could be called from another thread.
            // The Invoke here is very important.  Shortcuts are implemented using a WNDPROC.  
            // This has very complicated threading rules and it actually makes more sense to 
            // always use Invoke

            if (Owner != null && Owner.InvokeRequired)
            {
                // Runs this method again on the owner's thread, where InvokeRequired is false, so
                // the second pass reaches the assignment.
                Owner.Invoke(new MethodInvoker(SetVisualState));
                return;
            }

            Enabled = _command.Enabled;
        }

        #endregion

        #region IMenu Members

        public IMenu AddMenu(string text)
        {
            return AddMenu(text, null);
        }

        /// <summary>
        /// The child has no command, so clicking it runs nothing; image may be null, which leaves
        /// the child without an image.
        /// </summary>
        public IMenu AddMenu(string text, Image image)
        {
            ScToolStripMenuItem menu = new ScToolStripMenuItem(text);
            menu.Image = image;
            DropDownItems.Add(menu);
            return menu;
        }

        IMenuItem IMenu.AddMenuItem(ICommand command)
        {
            ScToolStripMenuItem menu = new ScToolStripMenuItem(command);
            DropDownItems.Add(menu);
            return menu;
        }

        IMenuItem IMenu.AddMenuItem(ICommand command, Keys shortcutKeys)
        {
            ScToolStripMenuItem menu = new ScToolStripMenuItem(command, shortcutKeys);
            DropDownItems.Add(menu);
            return menu;
        }

        void IMenu.AddSeparator()
        {
            DropDownItems.Add(new ToolStripSeparator());
        }

        IMenuItem IMenu.AddToggleMenu(ICommand command)
        {
            ScToolStripMenuItem menu = new ScToolStripMenuItem(command);
            menu.CheckOnClick = true;
            menu.Checked = command.Selected;
            // Keeps the check mark in step when the command's Selected value changes elsewhere;
            // CheckOnClick also toggles it on each click.
            command.SelectedChanged += delegate { menu.Checked = command.Selected; };
            DropDownItems.Add(menu);
            return menu;
        }

        IMenuItem IMenu.AddToggleMenu(ICommand command, Shortcut shortcut)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IMenu.Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IMenuCollection.Clear()
        {
            DropDownItems.Clear();
        }

        void IMenuCollection.Remove(IMenu menu)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ICommand Command
        {
            get { return _command; }
        }

        bool IMenu.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        Image IMenu.Image
        {
            get { return Image; }
            set { Image = value; }
        }

        IMenuCollection IMenu.MenuItems
        {
            // The item is its own collection, so IMenuCollection calls act on DropDownItems.
            get { return this; }
        }

        string IMenu.Text
        {
            get { return Text; }
        }

        IMenu IMenuCollection.this[int index]
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        IMenu IMenuCollection.this[string text]
        {
            get
            {
                // Returns the first child whose text equals text exactly, with case counted.
                // Separators and other items that are not IMenu are skipped, and no match returns
                // null.
                foreach (object o in DropDownItems)
                {
                    IMenu m = o as IMenu;
                    if ((m != null) && (m.Text == text))
                    {
                        return m;
                    }
                }
                return null;
            }
        }

        event EventHandler IMenu.DropDownOpening
        {
            // Passes through to the standard ToolStripMenuItem event, so IMenu subscribers get the
            // normal DropDownOpening.
            add { DropDownOpening += value; }
            remove { DropDownOpening -= value; }
        }

        public event EventHandler Popup;

        /// <summary>
        /// Raises Popup as the drop-down opens, so its items can be refreshed first.
        /// </summary>
        protected override void OnDropDownShow(EventArgs e)
        {
            if (Popup != null)
            {
                Popup(this, e);
            }
            base.OnDropDownShow(e);
        }

        #endregion
    }
}
