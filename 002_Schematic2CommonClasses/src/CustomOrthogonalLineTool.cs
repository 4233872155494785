/*
 * Creates an orthogonal connector between the supplied start and end points, so this line tool
 * produces the same node type as the orthogonal link tool. Each node gets the constructor's line
 * width, a fresh NodeTag and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomOrthogonalLineTool : OrthogonalLineTool
    {
        private float _lineWidth;

        public CustomOrthogonalLineTool(DiagramController controller, float lineWidth)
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
