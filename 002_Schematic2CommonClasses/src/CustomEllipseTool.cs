/*
 * Creates an ellipse that fills the given bounding rectangle, outlined with the constructor's line
 * width and filled with a fully transparent colour. It also gives the node a fresh NodeTag and no
 * central port.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;


namespace Schematic2.Common.Classes
{
    [Serializable]
    public class CustomEllipseTool : EllipseTool
    {
        private float _lineWidth;
        public CustomEllipseTool(DiagramController controller, float lineWidth)
            : base(controller)
        {
            // Stored once; every ellipse this tool creates uses this width.
            _lineWidth = lineWidth;
            this.SingleActionTool = false;
        }
        protected override Node CreateNode(RectangleF rectBounding)
        {
            Ellipse node = new Ellipse(rectBounding);
            node.LineStyle.LineWidth = _lineWidth;
            node.FillStyle.Color = Color.FromArgb(0);
            node.Tag = new NodeTag();
            node.EnableCentralPort = false;
            return node;
        }
    }
}
