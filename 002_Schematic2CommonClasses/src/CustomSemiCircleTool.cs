/*
 * Creates the top half of a circle inside the given bounding rectangle, with the constructor's
 * line width, a transparent fill and no central port. Unlike the other shape tools here, it does
 * not assign a NodeTag.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomSemiCircleTool : SemiCircleTool
    {
        private float _lineWidth;

        public CustomSemiCircleTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;

        }
        protected override Node CreateNode(RectangleF rectBounding)
        {
            SemiCircle node = new SemiCircle(rectBounding);
            node.Type = SemiCircleType.Top;
            node.LineStyle.LineWidth = _lineWidth;
            node.EnableCentralPort = false;
            node.FillStyle.Color = Color.Transparent;
            return node;
        }
    }
}
