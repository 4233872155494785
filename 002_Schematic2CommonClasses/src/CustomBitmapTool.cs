/*
 * Hands both bitmap node-creation paths to the base tool, but catches any exception. On failure it
 * shows the exception's message in a message box and returns null instead of a node.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomBitmapTool : BitmapTool
    {
        public CustomBitmapTool(DiagramController controller)
            : base(controller)
        {
        }

        public override Node CreateNode(Image imgToInsert, RectangleF rectNodeBounds)
        {
            // Callers receive null rather than an exception when creation fails, so any code using
            // the result has to handle a null node.
            try
            {
                return base.CreateNode(imgToInsert, rectNodeBounds);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
                return null;
            }
        }

        protected override Node CreateNode(RectangleF rectBounding)
        {
            try
            {
                return base.CreateNode(rectBounding);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
                return null;
            }
        }
    }
}
