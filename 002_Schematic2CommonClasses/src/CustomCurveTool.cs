/*
 * Turns the points the tool collected into an open curve node. The node uses the line width given
 * at construction, a fresh NodeTag and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomCurveTool : CurveTool
    {
        private float _lineWidth;

        public CustomCurveTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            // False here; only the pointer and ruler tools set it true.
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF[] pts)
        {
            CurveNode node = new CurveNode(pts);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
