/*
 * Draws a measuring line: a straight line with black darts at both ends and a label giving its
 * size in millimetres. CreateNode builds the line and stores it in the node field. SetTagValue
 * then converts that node's pixel width to millimetres, writes the text into the NodeTag value and
 * attaches it as the line's only label.
 */
using System;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomRulerTool : CustomLineTool
    {
        private float _lineWidth;
        private Node node;
        public CustomRulerTool(DiagramController controller, float lineWidth)
            : base(controller, lineWidth)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = true;
        }
        protected override Node CreateNode(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
        {
            Syncfusion.Windows.Forms.Diagram.Line node = new Syncfusion.Windows.Forms.Diagram.Line(ptStart, ptEnd);
            // This assignment must come before SetTagValue, which reads the size from this field
            // rather than from its parameter.
            this.node = node;
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            
            node.HeadDecorator.DecoratorShape = Syncfusion.Windows.Forms.Diagram.DecoratorShape.Dart;
            node.HeadDecorator.FillStyle.Color = System.Drawing.Color.Black;
            node.TailDecorator.DecoratorShape = Syncfusion.Windows.Forms.Diagram.DecoratorShape.Dart;
            node.TailDecorator.FillStyle.Color = System.Drawing.Color.Black;
            SetTagValue(node);
            
            return node;
        }
        private void SetTagValue(Syncfusion.Windows.Forms.Diagram.Line line)
        {
            // Lines without a tag are skipped. The width is rounded to one decimal place using
            // Math.Round's default round-half-to-even; for example, a converted width of 26.46
            // becomes the value "26.5 mm".
            if ((line != null) && (line.Tag != null))
            {
                ((NodeTag)line.Tag).Value = Math.Round(Syncfusion.Windows.Forms.Diagram.MeasureUnitsConverter.Convert(node.Size.Width, Syncfusion.Windows.Forms.Diagram.MeasureUnits.Pixel, Syncfusion.Windows.Forms.Diagram.MeasureUnits.Millimeter), 1) + " mm";
                ((NodeTag)line.Tag).ValueIsVisible = true;

                NodeLabel.AddLabelToNode(line, NodeLabel.CreateNodeLabel(line, ((NodeTag)line.Tag).Value));
            }
        }
    }
}
