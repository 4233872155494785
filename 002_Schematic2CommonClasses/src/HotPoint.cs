/*
 * Places a tiny circle with its central port enabled and drawn with the Eye visual. Only the
 * bounding rectangle's X and Y are used, so a rectangle of (10, 20, 40, 40) yields a 1 by 1
 * ellipse at (10, 20).
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class HotPoint : EllipseTool
    {
        private float _lineWidth;
        public HotPoint(DiagramController controller , float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;
        }
        protected override Node CreateNode(RectangleF rectBounding)
        {
            // For creating a perfect circle, the width and height of the rect must be the same
            Ellipse node = new Ellipse(rectBounding.X, rectBounding.Y, 1, 1);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.FillStyle.Color = Color.FromArgb(0);
            // This is the only tool in this set that turns the central port on.
            node.EnableCentralPort = true;
            node.CentralPort.VisualType = PortVisualType.Eye;
            return node;
        }
    }
}
