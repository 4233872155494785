/*
 * Turns the points collected by the base pencil tool into a polyline node, applying the
 * constructor's line width, a fresh NodeTag and no central port. The polyline tool builds the same
 * node type.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomPencilTool : PencilTool
    {
        private float _lineWidth;

        public CustomPencilTool(DiagramController controller, float lineWidth)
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
