/*
 * Customises two controls on the main form. The first handler reaches the navigation pane's
 * overflow menu through a non-public property, then trims its entries. The second handler snaps
 * the scale box to whole numbers above one, and the scaletemp field stops the handler's own
 * write-back from snapping again.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using Syncfusion.Windows.Forms.Tools;

namespace Schematic2
{
    public partial class MainForm : KryptonForm
    {
        private void ChangeChevronContextMenu(NavigationPaneDropDownClickEventArgs args)
        {
            System.Reflection.PropertyInfo pi = typeof(Syncfusion.Windows.Forms.StandardMenusProvider).GetProperty("Menu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // The Menu property is not public, so it is read by reflection from the provider that
            // comes with the event.
            ContextMenu contextMenu = (ContextMenu)pi.GetValue(args.ContextMenuProvider, null);  // here you get ContextMenu in question
            contextMenu.MenuItems[0].Text = "";
            contextMenu.MenuItems[0].Enabled = false;
            // This needs at least two items. Removing index 1 leaves index 0, which was already
            // blanked, in place.
            contextMenu.MenuItems.Remove(contextMenu.MenuItems[1]);

        }
        private void numScale_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value below raises this event again. On that second call scaletemp equals
            // Value, so it returns here.
            if (scaletemp != numScale.Value)
            {
                if (numScale.Value > 1)
                {
                    if (scaletemp > numScale.Value)
                    {
                        // When the value is falling, it is cut down to a whole number: from 3, a
                        // value of 2.9 becomes 2.
                        scaletemp = (int)numScale.Value;
                        numScale.Value = (int)numScale.Value;
                    }
                    else
                    {
                        // When the value is rising, it moves up to the next whole number: from 2,
                        // a value of 2.5 gives 3, and a whole 3 stays 3.
                        scaletemp = (int)Math.Ceiling(numScale.Value);
                        numScale.Value = scaletemp;
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when Dispose is called directly, not during
            // finalization.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
      
        #endregion
    }
}
