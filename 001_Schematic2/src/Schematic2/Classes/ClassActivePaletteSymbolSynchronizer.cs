/*
 * Keeps the diagram's active tool in step with the symbol selected in either of two palettes, the
 * history view and the current palette bar. Sync re-arms placement for the selected symbol,
 * preferring the history view. With nothing selected, it drops a placement tool back to the
 * selection tool. ResetActiveTool clears both selections and always returns to selection.
 */
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace Schematic2.Classes
{
    using System.Windows.Forms;
    using Schematic2.Common.Classes;

    /// <summary>
    /// Class ActivePaletteSymbolSynchronizer.
    /// </summary>
    class ClassActivePaletteSymbolSynchronizer
    {
        private PaletteGroupView paletteHistory;
        private PaletteGroupBar activePalette;
        private Diagram activeDiagram;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassActivePaletteSymbolSynchronizer"/> class.
        /// </summary>
        /// <param name="PaletteHistory">The palette history.</param>
        /// <param name="ActivePalette">The active palette.</param>
        /// <param name="ActiveDiagram">The active diagram.</param>
        public ClassActivePaletteSymbolSynchronizer(PaletteGroupView PaletteHistory, PaletteGroupBar ActivePalette, Diagram ActiveDiagram)
        {
            paletteHistory = PaletteHistory;
            activePalette = ActivePalette;
            activeDiagram = ActiveDiagram;
        }

        /// <summary>
        /// Syncs this instance.
        /// </summary>
        public void Sync()
        {
            // przywróc poprzednio wybrany symbol z palety
            if (paletteHistory.SelectedNode != null)
                ActivatePaletteNodeTool(paletteHistory.SelectedNode);
            else if(activePalette.CurrentSymbolPalette!=null && activePalette.SelectedNode!=null)
                ActivatePaletteNodeTool(activePalette.SelectedNode);
            // jezeli jest narzędzie rozmieszczania elementów to je wyłącz
            else if (activeDiagram.Controller.ActiveTool is PaletteSymbolTool)
            {
                // Only a placement tool is replaced, so any other active tool stays in use.
                activeDiagram.Controller.ActiveTool = new SelectTool(activeDiagram.Controller);
            }
        }

        /// <summary>
        /// Resets the active tool.
        /// </summary>
        public void ResetActiveTool()
        {
            // odznacz symbol z palety padka historii
            if (paletteHistory.SelectedNode != null)
                paletteHistory.SelectNode(null);
            // odznacz symbol z wybranej palety
            if (activePalette.CurrentSymbolPalette != null && activePalette.SelectedNode != null)
                activePalette.SelectNode(null);
            // wyłącz narzędzie rozmieszczania symbolu
            activeDiagram.Controller.ActiveTool = new SelectTool(activeDiagram.Controller);
        }

        /// <summary>
        /// Activate narzędzie rozmieszczania elementów z palety
        /// </summary>
        /// <param name="node">Node.</param>
        private void ActivatePaletteNodeTool(Node node)
        {
            // A new placement tool is built for each activation and registered before it is
            // activated. SingleActionTool is set to false, so the tool is not a single-action
            // tool.
            PaletteSymbolTool tool = new PaletteSymbolTool(activeDiagram.Controller, "PaletteSymbolTool", node, activeDiagram);
            tool.SingleActionTool = false;
            activeDiagram.Controller.RegisterTool(tool);
            activeDiagram.Controller.ActivateTool(tool);
            // The cursor is set after activation because SetDiagramCursor writes to whichever tool
            // the controller holds as active at that moment.
            SetDiagramCursor(Cursors.Cross);
        }

        /// <summary>
        /// Set diagram cursor
        /// </summary>
        /// <param name="cursor">New cursor</param>
        private void SetDiagramCursor(Cursor cursor)
        {
            activeDiagram.Controller.ActiveTool.ActionCursor = cursor;
        }

   
    }
}
