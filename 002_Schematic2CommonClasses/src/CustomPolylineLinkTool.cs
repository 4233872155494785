/*
 * Uses the base polyline tool's point collection but returns a polyline connector rather than a
 * plain polyline, so the result is a link node. It gets the constructor's line width, a fresh
 * NodeTag and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomPolylineLinkTool : PolyLineTool
    {
        private float _lineWidth;

        public CustomPolylineLinkTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF[] pts)
        {
            PolyLineConnector node = new PolyLineConnector(pts);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
