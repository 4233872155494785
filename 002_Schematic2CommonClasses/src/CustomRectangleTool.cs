/*
 * Creates a rectangle filling the given bounds, with the constructor's line width, a fresh
 * NodeTag, no central port and a zero-alpha fill, so only the outline shows.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomRectangleTool : RectangleTool
    {
        private float _lineWidth;

        public CustomRectangleTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;
        
        }
        protected override Node CreateNode(RectangleF rectBounding)
        {
            // Fully qualified to avoid a clash with System.Drawing.Rectangle, which the using
            // directives also bring in.
            Syncfusion.Windows.Forms.Diagram.Rectangle node = new Syncfusion.Windows.Forms.Diagram.Rectangle(rectBounding);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.FillStyle.Color = Color.FromArgb(0);
            node.EnableCentralPort = false;
            return node;
        }
    }
}
