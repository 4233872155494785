/*
 * Builds a closed curve node through the points the tool collected. The node gets the
 * constructor's line width, a fresh NodeTag, a transparent fill and no central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Windows.Forms;
namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomClosedCurveTool : ClosedCurveTool
    {
        private float _lineWidth;

        public CustomClosedCurveTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(PointF[] pts)
        {
            ClosedCurveNode node = new ClosedCurveNode(pts);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            // FromArgb(0) has alpha zero, so the interior is fully transparent and shapes beneath
            // it stay visible.
            node.FillStyle.Color = Color.FromArgb(0);
            node.EnableCentralPort = false;
            return node;
        }
    }
}
