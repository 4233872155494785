/*
 * Draws a single arrow: a straight line from the start point to the end point with a black-filled
 * dart at its head. It reuses CustomLineTool's constructor but overrides CreateNode without
 * calling the base version, so the arrow gets no side connection points. It is marked as a
 * single-action tool.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomPointerTool : CustomLineTool
    {
        private float _lineWidth;
        /// <summary>
        /// Both fields hold the most recently created line; each CreateNode call overwrites them.
        /// </summary>
        private Node node;
        private Syncfusion.Windows.Forms.Diagram.Line line;
        public CustomPointerTool(DiagramController controller, float lineWidth)
            : base(controller, lineWidth)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = true;
        }
        protected override Node CreateNode(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
        {
            line = new Syncfusion.Windows.Forms.Diagram.Line(ptStart, ptEnd);
            this.node = line;
            line.LineStyle.LineWidth = _lineWidth;
            line.Tag = new NodeTag();
            line.EnableCentralPort = false;

            line.HeadDecorator.DecoratorShape = Syncfusion.Windows.Forms.Diagram.DecoratorShape.Dart;
            line.HeadDecorator.FillStyle.Color = System.Drawing.Color.Black;
            
            return line;
        }
    }
}
