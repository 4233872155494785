/*
 * Creates an orthogonal connector from the supplied start point to the end point. The node gets
 * the line width passed in at construction and a fresh NodeTag, and its central port is turned
 * off, matching the orthogonal line tool's output.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomOrthogonalLinkTool : OrthogonalConnectorTool
    {
        private float _lineWidth;

        public CustomOrthogonalLinkTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
        {
            OrthogonalConnector node = new OrthogonalConnector(ptStart, ptEnd);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
