/*
 * Creates an empty text node in the given rectangle and applies the bold, italic, underline, point
 * size, alignment and colour captured when the tool was constructed. Every node made by one tool
 * instance shares these settings, so changing them takes a new instance.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Schematic2.Common.Classes
{
    /// <summary>
    /// This tool class will make individual text nodes using the specified font and color properties.
    /// </summary>
    [Serializable]
    public class CustomTextTool : TextTool
    {
        private Diagram activeDiagram;
        private string FamilyName;
        private float PointSize;
        private bool Bold;
        private bool Italic;
        private bool Underline;
        private StringAlignment HorizontalAlignment;
        private Color TextColor;

        public CustomTextTool(DiagramController controller, string family, int size, bool bold, bool italic,
            bool underlined, StringAlignment alignment, Color color)
            : base(controller)
        {
            FamilyName = family;
            // The integer size widens to float for the font's point size.
            PointSize = size;
            Bold = bold;
            Italic = italic;
            Underline = underlined;
            HorizontalAlignment = alignment;
            TextColor = color;
        }

        protected override Node CreateNode(RectangleF rectBounding)
        {
            // The node starts with empty text inside the bounding rectangle passed in.
            TextNode node = new TextNode("", rectBounding);
            node.FontStyle.Bold = Bold;
            node.FontStyle.Italic = Italic;
            node.FontStyle.Underline = Underline;
            node.FontStyle.PointSize = PointSize;
            node.HorizontalAlignment = HorizontalAlignment;
            node.FontColorStyle.Color = TextColor;
            // A transparent line colour hides the node's border, leaving only the text visible.
            node.LineStyle.LineColor = Color.Transparent;
            return node;
        }

    }
}
