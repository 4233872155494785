/*
 * Builds a closed polygon from the collected points, outlined with the constructor's line width
 * and filled with a fully transparent colour. Each polygon also gets a fresh NodeTag and no
 * central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Windows.Forms;
namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomPolygonTool : PolygonTool
    {
        private float _lineWidth;

        public CustomPolygonTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(PointF[] pts)
        {
            Polygon node = new Polygon(pts);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.FillStyle.Color = Color.FromArgb(0);
            node.EnableCentralPort = false;
            return node;
        }
    }
}
