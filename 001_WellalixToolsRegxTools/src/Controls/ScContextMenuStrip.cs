/*
 * Lets code written against IMenu fill a ContextMenuStrip: commands become ScToolStripMenuItem
 * entries and separators become ToolStripSeparator entries, appended to Items in call order, so
 * the order of calls is the order on screen. Enabled and Text pass through to the strip itself.
 * All IMenu members are implemented explicitly, so they are reached only through an IMenu
 * reference, not through the strip's own type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Wellalix.Tools.Commands;
using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// The editor's context menu. Like ScMenuStrip, members that nothing calls through IMenu throw.
    /// </summary>
    class ScContextMenuStrip : ContextMenuStrip, IMenu
    {
        IMenu IMenu.AddMenu(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenu IMenu.AddMenu(string text, Image image)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenuItem IMenu.AddMenuItem(ICommand command)
        {
            // The call goes through the IMenu cast because explicit members cannot be called on
            // this directly; Keys.None gives the item no shortcut.
            return ((IMenu)this).AddMenuItem(command, Keys.None);
        }

        IMenuItem IMenu.AddMenuItem(ICommand command, Keys shortcutKey)
        {
            // The new item is returned so the caller can keep working with it through IMenuItem.
            ScToolStripMenuItem item = new ScToolStripMenuItem(command, shortcutKey);
            this.Items.Add(item);
            return item;
        }

        void IMenu.AddSeparator()
        {
            this.Items.Add(new ToolStripSeparator());
        }

        IMenuItem IMenu.AddToggleMenu(ICommand command)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenuItem IMenu.AddToggleMenu(ICommand command, Shortcut shortcut)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IMenu.Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IMenu.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        event EventHandler IMenu.DropDownOpening
        {
            add { throw new Exception("The method or operation is not implemented."); }
            remove { throw new Exception("The method or operation is not implemented."); }
        }

        event EventHandler IMenu.Popup
        {
            add { throw new Exception("The method or operation is not implemented."); }
            remove { throw new Exception("The method or operation is not implemented."); }
        }

        Image IMenu.Image
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        IMenuCollection IMenu.MenuItems
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        string IMenu.Text
        {
            get { return this.Text; }
        }
    }
}
