/*
 * Creates a straight connector between the supplied start and end points, with a dart at its head
 * so the link shows its direction. The dart's outline and the line share the constructor's line
 * width, and each node also gets a fresh NodeTag and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomDirectedLineLinkTool : DirectedLineConnectorTool
    {
        private float _lineWidth;

        public CustomDirectedLineLinkTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
        {
            LineConnector node = new LineConnector(ptStart, ptEnd);
            node.HeadDecorator.DecoratorShape = DecoratorShape.Dart;
            node.HeadDecorator.LineStyle.LineWidth = _lineWidth;
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
