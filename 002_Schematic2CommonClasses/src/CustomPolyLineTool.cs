/*
 * Converts the points gathered by the polyline tool into a polyline node with the constructor's
 * line width, a fresh NodeTag and no central port. The result is a plain polyline, not the
 * connector that the polyline link tool makes.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomPolyLineTool : PolyLineTool
    {
        private float _lineWidth;

        public CustomPolyLineTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF[] pts)
        {
            PolylineNode node = new PolylineNode(pts);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
