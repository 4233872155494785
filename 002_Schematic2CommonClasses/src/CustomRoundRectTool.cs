/*
 * Creates a rounded rectangle inside the given bounding rectangle. It uses the constructor's line
 * width, a fresh NodeTag, no central port and a fully transparent fill, so shapes beneath stay
 * visible.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomRoundRectTool : RoundRectTool
    {
        private float _lineWidth;

        public CustomRoundRectTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(RectangleF rectBounding)
        {
            RoundRect node = new RoundRect(rectBounding);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.FillStyle.Color = Color.FromArgb(0);

            node.EnableCentralPort = false;
            return node;
        }
    }
}
