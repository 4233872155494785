/*
 * A page-print handler that draws a fixed purchase notice in 18-point Arial on each printed page.
 * The text wraps inside the lower half of the graphics' visible clip area and spans its full
 * width.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System.Drawing.Printing;
using System.Drawing;

using System.IO.Compression;
using System.Security.AccessControl;
using System.Security;

namespace Schematic2.Classes
{
    static class AdPrinter
    {
               internal static void Print(object sender, PrintPageEventArgs e)
        {
            string adText = "Demo wersja programu. Kup program teraz, zadzwoń pod nr +00 00 000 0000, albo napisz do nas: serwis@vendor.example";
            using (Font font = new Font("Arial", 18))
            {
                Point pageCenter = new Point()
                {
                    X = e.MarginBounds.X,
                    Y = e.MarginBounds.Y,
                };
                // The rectangle starts at the vertical midpoint and is half as tall; for example,
                // a clip 1100 high gives a band from 550 to 1100.
                RectangleF printArea = new RectangleF(e.Graphics.VisibleClipBounds.X, e.Graphics.VisibleClipBounds.Y + e.Graphics.VisibleClipBounds.Height / 2, e.Graphics.VisibleClipBounds.Width, e.Graphics.VisibleClipBounds.Height / 2);
                e.Graphics.DrawString(adText, font, Brushes.Black, printArea, StringFormat.GenericTypographic);
            }

        }
    }
}
