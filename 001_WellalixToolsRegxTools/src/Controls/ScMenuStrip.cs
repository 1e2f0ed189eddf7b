/*
 * Adapts a WinForms MenuStrip to the IMenu and IMenuCollection interfaces so top-level menus can
 * be added and found through them. AddMenu wraps the text in a new ScToolStripMenuItem and appends
 * it to Items, MenuItems hands back the strip itself as its own collection, and the two indexers
 * read Items by text or by position. All these members are explicit interface implementations,
 * reachable only through an IMenu or IMenuCollection reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Wellalix.Tools.Controls;

namespace Wellalix.Tools.RegxTools.Controls
{
    /// <summary>
    /// 菜单条
    /// </summary>
    class ScMenuStrip : MenuStrip, IMenu, IMenuCollection
    {
          /// <summary>
        /// Initializes a new instance of the <see cref="ScMenuStrip"/> class.
        /// </summary>
        public ScMenuStrip()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScMenuStrip"/> class.
        /// </summary>
        /// <param name="name">The menu item's name.</param>
        /// <param name="visible">A flag to determine whether the menu item should be initially visible.</param>
        public ScMenuStrip(string name, bool visible)
            : base()
        {
            // Name and initial visibility come straight from the arguments; no menus are added
            // here.
            this.Name = name;
            this.Visible = visible;
        }
        #region IMenu 成员

        IMenu IMenu.AddMenu(string text)
        {
            ScToolStripMenuItem item = new ScToolStripMenuItem(text);
            this.Items.Add(item);
            // The new item is returned as an IMenu, so the caller can fill it through its own
            // IMenu members.
            return item;
        }

        IMenu IMenu.AddMenu(string text, Image image)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenuItem IMenu.AddMenuItem(Wellalix.Tools.Commands.ICommand command)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenuItem IMenu.AddMenuItem(Wellalix.Tools.Commands.ICommand command, Keys shortcutKey)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IMenu.AddSeparator()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenuItem IMenu.AddToggleMenu(Wellalix.Tools.Commands.ICommand command)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        IMenuItem IMenu.AddToggleMenu(Wellalix.Tools.Commands.ICommand command, Shortcut shortcut)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IMenu.Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool IMenu.Enabled
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        event EventHandler IMenu.DropDownOpening
        {
            add
            {
                throw new Exception("The method or operation is not implemented.");
            }
            remove
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        event EventHandler IMenu.Popup
        {
            add
            {
                throw new Exception("The method or operation is not implemented.");
            }
            remove
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        System.Drawing.Image IMenu.Image
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        IMenuCollection IMenu.MenuItems
        {
            // Returning the strip itself means lookups through MenuItems run against this strip's
            // Items.
            get { return this; }
        }

        string IMenu.Text
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #endregion

        IMenu Wellalix.Tools.Controls.IMenuCollection.this[string text]
        {
            get
            {
                // Each item is cast to IMenu as the loop runs, so Items must hold only IMenu
                // instances, which is true of every item that AddMenu adds.
                foreach (IMenu m in this.Items)
                {
                    // String == is ordinal and case-sensitive, and the first match wins: with two
                    // menus titled "File", the earlier one is returned, and "file" matches
                    // neither.
                    if (m.Text == text)
                    {
                        return m;
                    }
                }

                // No match gives null rather than an exception, so callers must check the result.
                return null;
            }
        }

        IMenu Wellalix.Tools.Controls.IMenuCollection.this[int index]
        {
            // The position is the order in which items were added to Items, starting at 0.
            get { return (IMenu)this.Items[index]; }
        }

        void IMenuCollection.Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void IMenuCollection.Remove(IMenu menu)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
