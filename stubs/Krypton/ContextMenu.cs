/*
 * Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): KryptonContextMenu and its
 * items. Each time a menu opens, a Windows Forms ContextMenuStrip is built from the current items, so
 * Text, Image, Checked and Enabled changes made by the program show up on the next opening.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        public object Tag { get; set; }

        /// <summary>Appends the Windows Forms items that show this element.</summary>
        internal abstract void AddTo(ToolStripItemCollection target);
    }

    public class KryptonContextMenuCollection : ComponentList<KryptonContextMenuItemBase>
    {
        /// <summary>Appends the items; a separator never starts or ends the list.</summary>
        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in this)
            {
                if (item is KryptonContextMenuRadioButton radio)
                    radio.Group = this;
                item.AddTo(target);
            }
            while (target.Count > 0 && target[0] is ToolStripSeparator)
                target.RemoveAt(0);
            while (target.Count > 0 && target[target.Count - 1] is ToolStripSeparator)
                target.RemoveAt(target.Count - 1);
        }
    }

    public class KryptonContextMenuItemCollection : KryptonContextMenuCollection
    {
    }

    public class KryptonContextMenu : Component
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public object Tag { get; set; }
        public event CancelEventHandler Opening;

        /// <summary>Opens the menu at the mouse position; false when Opening cancelled it.</summary>
        public bool Show(object caller)
        {
            return ShowAt(Control.MousePosition);
        }

        internal bool ShowAt(Point screen)
        {
            var e = new CancelEventArgs();
            Opening?.Invoke(this, e);
            if (e.Cancel)
                return false;
            Popup(Items, screen);
            return true;
        }

        /// <summary>Shows a throwaway menu and disposes it once its own event handling has finished.</summary>
        internal static void ShowOnce(ContextMenuStrip strip, Point screen)
        {
            strip.Closed += (s, e) => Later(strip.Dispose);
            strip.Show(screen);
        }

        /// <summary>
        /// Runs an action from the message loop. Menu item clicks go through here, so that a handler
        /// opening a dialog or another menu never runs inside the closing menu's own event code.
        /// </summary>
        internal static void Later(Action action)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            if (context == null)
                action();
            else
                context.Post(_ => action(), null);
        }

        /// <summary>Builds and opens a drop-down menu for the given items (also used by the ribbon's app button).</summary>
        internal static void Popup(KryptonContextMenuCollection items, Point screen)
        {
            var strip = new ContextMenuStrip();
            items.AddTo(strip.Items);
            ShowOnce(strip, screen);
        }
    }

    /// <summary>A group of items; groups are set apart from their neighbours by a separator line.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItemCollection Items { get; } = new KryptonContextMenuItemCollection();
        public bool ImageColumn { get; set; } = true;
        public bool StandardStyle { get; set; } = true;

        internal override void AddTo(ToolStripItemCollection target)
        {
            if (target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator))
                target.Add(new ToolStripSeparator());
            Items.AddTo(target);
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public string Text { get; set; } = "Menu Item";
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public bool CheckOnClick { get; set; }
        public event EventHandler Click;

        internal override void AddTo(ToolStripItemCollection target)
        {
            var mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked, ToolTipText = ExtraText };
            if (Items.Count > 0)
            {
                Items.AddTo(mi.DropDownItems);
                ((ToolStripDropDownMenu)mi.DropDown).ShowImageMargin = Items.OfType<KryptonContextMenuItems>().All(g => g.ImageColumn);
            }
            else
                mi.Click += (s, e) => KryptonContextMenu.Later(() =>
                {
                    if (CheckOnClick)
                        Checked = !Checked;
                    Click?.Invoke(this, EventArgs.Empty);
                });
            target.Add(mi);
        }
    }

    public class KryptonContextMenuRadioButton : KryptonContextMenuItemBase
    {
        internal KryptonContextMenuCollection Group;

        public string Text { get; set; } = "RadioButton";
        public string ExtraText { get; set; }
        public bool Checked { get; set; }
        public event EventHandler Click;

        /// <summary>A click checks this radio button and unchecks the others of its list, then raises Click.</summary>
        internal override void AddTo(ToolStripItemCollection target)
        {
            var mi = new ToolStripMenuItem(Text) { Checked = Checked };
            mi.Click += (s, e) => KryptonContextMenu.Later(() =>
            {
                foreach (KryptonContextMenuRadioButton other in Group.OfType<KryptonContextMenuRadioButton>())
                    other.Checked = other == this;
                Click?.Invoke(this, EventArgs.Empty);
            });
            target.Add(mi);
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripSeparator());
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; } = "Heading";

        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripLabel(Text) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
        }
    }

    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target) { }
    }

    public class KryptonContextMenuMonthCalendar : KryptonContextMenuItemBase
    {
        public DateTime SelectionStart { get; set; }
        public DateTime SelectionEnd { get; set; }
        public DateTime TodayDate { get; set; }

        internal override void AddTo(ToolStripItemCollection target) { }
    }
}
