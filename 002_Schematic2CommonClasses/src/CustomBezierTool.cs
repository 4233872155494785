/*
 * Creates a Bezier curve node between the start and end points the base tool supplies. Each new
 * node gets the line width passed to the constructor, a fresh NodeTag and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomBezierTool : BezierTool
    {
        private float _lineWidth;

        public CustomBezierTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            // Kept false here; in this set, only the pointer and ruler tools set it true.
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
        {
            BezierCurve node = new BezierCurve(ptStart, ptEnd);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
