/*
 * Creates a straight line node between the supplied points and gives it two connection points, at
 * the middle-left and middle-right positions, instead of a central port. The pointer and ruler
 * tools derive from this class but replace CreateNode, so their lines get none of these ports.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomLineTool : LineTool
    {
        private float _lineWidth;

        public CustomLineTool(DiagramController controller,float lineWidth)
            : base(controller)
        {
            _lineWidth = lineWidth;
            this.SingleActionTool = false;
        
        }
        protected override Node CreateNode(PointF ptStart, PointF ptEnd)
        {
            Syncfusion.Windows.Forms.Diagram.Line node = new Syncfusion.Windows.Forms.Diagram.Line(ptStart, ptEnd);
            node.LineStyle.LineWidth = _lineWidth;
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            ConnectionPoint In = new ConnectionPoint();
            In.Position = Syncfusion.Windows.Forms.Diagram.Position.MiddleLeft;

            ConnectionPoint Out = new ConnectionPoint();
            Out.Position = Syncfusion.Windows.Forms.Diagram.Position.MiddleRight;

            // In is added before Out, so In comes first in the Ports list.
            node.Ports.Add(In);
            node.Ports.Add(Out);
            return node;
        }
    }
}
