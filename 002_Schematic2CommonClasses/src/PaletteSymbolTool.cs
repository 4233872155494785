/*
 * Places a copy of a stored palette symbol into the active diagram on each mouse release. The
 * template node and target diagram are fixed at construction. ProcessMouseUp clones the template,
 * pins the clone at the controller's current mouse location, appends it to the model and activates
 * the tool named "PaletteSymbolTool".
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class PaletteSymbolTool : Tool
    {
        private Node paletteSymbol;
        private Diagram activeDiagram;

        public PaletteSymbolTool(DiagramController controller, string name,
                Node PaletteSymbol, Diagram ActiveDiagram)
            : base(controller, name)
        {
            paletteSymbol = PaletteSymbol;
            activeDiagram = ActiveDiagram;
            this.SingleActionTool = false;
        }
        public override Tool ProcessMouseUp(MouseEventArgs evtArgs)
        {
            Node node = (Node)paletteSymbol.Clone();
            node.PinPoint = activeDiagram.Controller.MouseLocation;
            activeDiagram.Model.AppendChild(node);

            activeDiagram.ActivateTool("PaletteSymbolTool");
            return this;
        }


    }
}
