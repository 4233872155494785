/*
 * Creates a straight connector from the supplied start point to the end point, using the
 * constructor's line width, a fresh NodeTag and no central port. No head decorator is set here,
 * unlike the directed link tool.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomLineLinkTool : LineConnectorTool
    {
        private float _lineWidth;

        public CustomLineLinkTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
        {
            LineConnector node = new LineConnector(ptStart, ptEnd);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
