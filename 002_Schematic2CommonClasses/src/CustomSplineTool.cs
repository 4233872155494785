/*
 * Turns the points gathered by the spline tool into a spline node. The node gets the constructor's
 * line width, a fresh NodeTag and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomSplineTool : SplineTool
    {
        private float _lineWidth;

        public CustomSplineTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            // False here; only the pointer and ruler tools set it true.
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF[] pts)
        {
            SplineNode node = new SplineNode(pts);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
