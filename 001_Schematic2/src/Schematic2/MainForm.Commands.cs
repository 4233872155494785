/*
 * Turns the ribbon, quick-access, context-menu and palette events of the main editor window into
 * operations on the diagram held in activeDiagram. Most handlers first check activeDiagram for
 * null. Edits to selected elements also ask CanChangeElementProperties whether the selection holds
 * anything outside the model's first layer. After a change, a handler repaints through Refresh,
 * UpdateView or Update, and page-size changes also refit the view and redraw the page title.
 * Printing picks an orientation from the document's shape and shows a maximized preview. Most
 * commands that open other windows or files log their failures through Logger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using DialogResult = System.Windows.Forms.DialogResult;
using Layer = Syncfusion.Windows.Forms.Diagram.Layer;
using Point = System.Drawing.Point;
using PrintPreviewDialog = System.Windows.Forms.PrintPreviewDialog;

using Schematic2.Common.Classes;
using MessageBox = System.Windows.Forms.MessageBox;
using Schematic2.Forms;
using Schematic2.Classes;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using Size = System.Drawing.Size;
using Image = System.Drawing.Image;
using PageSettings = System.Drawing.Printing.PageSettings;
using Schematic2.Wizard;

namespace Schematic2
{
    public partial class MainForm : KryptonForm
    {
        // Commands.
        private void onButtonSpaceDown_Click(object sender, EventArgs e)
        {
            // The edit runs only when some selected element lies outside layer 0, or the model has
            // no layers; an empty selection fails the check, so the button does nothing.
            if (activeDiagram != null && CanChangeElementProperties(activeDiagram))
            {
                activeDiagram.SpaceDown();
                activeDiagram.Refresh();
            }
        }

        private void onButtonSameSize_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null && CanChangeElementProperties(activeDiagram))
            {
                activeDiagram.SameSize();
                activeDiagram.Refresh();
            }
        }

        private void onButtonShowRulers_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Toggles the current value, so each click flips the rulers whatever the button
                // shows.
                activeDiagram.ShowRulers = !activeDiagram.ShowRulers;
            }
        }

        private void onButtonSnapToGrid_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Copies the button's Checked state instead of toggling, so grid snapping stays in
                // step with what the ribbon displays.
                activeDiagram.View.Grid.SnapToGrid = ButtonSnapToGrid.Checked;
            }
        }

        private void onButtonFitDocument_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.FitDocument();
                activeDiagram.UpdateView();
            }
        }

        private void onQATButtonUndo_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Steps back through the model's history; UpdateView then repaints so the restored
                // state is visible.
                activeDiagram.Model.HistoryManager.Undo();
                activeDiagram.UpdateView();
            }
        }

        private void onQATButtonRedo_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.HistoryManager.Redo();
                activeDiagram.UpdateView();
            }
        }

        private void onQATButtonCopy_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Copy, cut and paste do not call CanChangeElementProperties, so they act on the
                // selection whichever layer it is in.
                activeDiagram.Copy();
            }
        }

        private void onQATButtonCut_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Cut();
            }
        }

        private void onQATButtonPaste_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Paste();
            }
        }

        private void onContextMenuPageSizeA0_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // All five size items are cleared first so exactly one stays checked, as with
                // radio buttons.
                UncheckAllPageSizeMenuItems();
                ContextMenuPageSizeA0.Checked = true;
                // Setting LogicalSize resizes the page to the size from Pages; the title is
                // redrawn and the view refit afterwards so they match the new page.
                activeDiagram.Model.LogicalSize = Pages.SizeA0;
                UpdatePageTitle();
                activeDiagram.FitDocument();
            }
        }

        private void onContextMenuPageSizeA1_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                UncheckAllPageSizeMenuItems();
                ContextMenuPageSizeA1.Checked = true;
                activeDiagram.Model.LogicalSize = Pages.SizeA1;
                UpdatePageTitle();
                activeDiagram.FitDocument();
                activeDiagram.Update();
            }
        }

        private void onContextMenuPageSizeA2_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                UncheckAllPageSizeMenuItems();
                ContextMenuPageSizeA2.Checked = true;
                activeDiagram.Model.LogicalSize = Pages.SizeA2;
                UpdatePageTitle();
                activeDiagram.FitDocument();
                activeDiagram.Update();
            }
        }

        private void onContextMenuPageSizeA3_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                UncheckAllPageSizeMenuItems();
                ContextMenuPageSizeA3.Checked = true;
                activeDiagram.Model.LogicalSize = Pages.SizeA3;
                UpdatePageTitle();
                activeDiagram.FitDocument();
                activeDiagram.Update();
                activeDiagram.View.RefreshPageSettings();
            }
        }

        private void onContextMenuPageSizeA4_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                UncheckAllPageSizeMenuItems();
                ContextMenuPageSizeA4.Checked = true;
                activeDiagram.Model.LogicalSize = Pages.SizeA4;
                activeDiagram.View.RefreshPageSettings();
                UpdatePageTitle();
                activeDiagram.FitDocument();
                activeDiagram.Update();
            }
        }

        private void UncheckAllPageSizeMenuItems()
        {
            ContextMenuPageSizeA0.Checked = false;
            ContextMenuPageSizeA1.Checked = false;
            ContextMenuPageSizeA2.Checked = false;
            ContextMenuPageSizeA3.Checked = false;
            ContextMenuPageSizeA4.Checked = false;
        }

        private void onContextMenuPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (activeDiagram != null)
                {
                    // With printing zoom on, the diagram is scaled to the sheet counts set next
                    // instead of the screen magnification.
                    activeDiagram.View.PrintZoom.UsePrintingZoom = true;
                    //The number of sheets across must be 1.
                    activeDiagram.View.PrintZoom.SheetsAcross = 1;
                    //The Number of sheets down must be 1
                    activeDiagram.View.PrintZoom.SheetsDown = 1;
                    //Save currently chosen margins
                    Margins currentMargins = (Margins)activeDiagram.View.PageSettings.Margins.Clone();
                    // Every node is told not to print its ports before the page is drawn.
                    foreach (Node node in activeDiagram.Model.Nodes)
                    {
                        node.PrintPorts = false;
                    }
                    PrintDialog printDialog = new PrintDialog();
                    // Cancelling the printer dialog skips printing, but the saved margins are
                    // still restored below.
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        PageSettings pageSettings = new PageSettings(printDialog.PrinterSettings);
                        pageSettings.Margins = currentMargins;
                        // Portrait only when the document is taller than wide; otherwise
                        // landscape, so a square document or one 297 wide by 210 high prints
                        // landscape.
                        if (activeDiagram.Model.DocumentSize.Height > activeDiagram.Model.DocumentSize.Width)
                        {
                            pageSettings.Landscape = false;
                        }
                        else
                        {
                            pageSettings.Landscape = true;
                        }
                        if (pageSettings != null)
                        {
                            // The view takes the printer-based settings and recalculates its page
                            // layout from them.
                            activeDiagram.View.PageSettings = pageSettings;
                            activeDiagram.View.RefreshPageSettings();
                        }
                       
                        // Get the document.
                        using (PrintDocument printDoc = activeDiagram.CreatePrintDocument())
                        {
                            // BeginPrint fires at the start of each print run, preview rendering
                            // included, so printDoc_BeginPrint can add or remove the extra page
                            // handler for that run.
                            printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);

                            PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();

                            printPreviewDialog.Icon = ((Form)this).Icon;
                            printDoc.PrinterSettings = printDialog.PrinterSettings;
                            printPreviewDialog.WindowState = FormWindowState.Maximized;

                            // Zero margins with OriginAtMargins true put the graphics origin at
                            // the top-left of the page, so nothing offsets the drawing.
                            printDoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                            printDoc.OriginAtMargins = true;
                            // FromPage and ToPage of 0 together with AllPages request every page
                            // rather than a range.
                            printDoc.PrinterSettings.FromPage = 0;
                            printDoc.PrinterSettings.ToPage = 0;
                            printDoc.PrinterSettings.PrintRange = PrintRange.AllPages;
                            printPreviewDialog.Document = printDoc;
                            // Modal; the using block disposes the PrintDocument only after the
                            // preview window closes.
                            printPreviewDialog.ShowDialog(this);
                            printPreviewDialog.Dispose();
                        }
                    }
                    // Puts the margins captured before the dialog onto the PageSettings the view
                    // holds now, which after OK is the printer-based object set above.
                    activeDiagram.View.PageSettings.Margins = currentMargins;
                    printDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user, and the editor stays open.
                Logger.LogAndDisplayError(ex);
            }
        }

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Only PrintDocument senders are handled; other senders are ignored.
            if (sender is PrintDocument)
            {
                // For output to a printer, AdPrinter.Print is added as a further PrintPage handler
                // when Program.Dmk is true. For preview or other actions it is removed. Removing
                // through a new delegate works because C# delegates compare equal when they wrap
                // the same method and target.
                if (e.PrintAction == PrintAction.PrintToPrinter)
                {
                    if (Program.Dmk) ((PrintDocument)sender).PrintPage += new PrintPageEventHandler(AdPrinter.Print);
                }
                else
                    ((PrintDocument)sender).PrintPage -= new PrintPageEventHandler(AdPrinter.Print);
            }
        }

        private void onButtonRotatePage_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // BeginUpdate and EndUpdate bracket the rotation and title rebuild so intermediate
                // states are not painted; Update then forces the repaint.
                activeDiagram.BeginUpdate();
                RotatePage();
                UpdatePageTitle();
                activeDiagram.EndUpdate();
                activeDiagram.Update();
            }
        }

        void onButtonPageTitle_Click(object sender, EventArgs e)
        {
            try
            {
                if (activeDiagram != null)
                {
                    // Follows the button's current Checked state: unchecked removes the title,
                    // checked draws it on the active diagram.
                    if (!ButtonPageTitle.Checked)
                    {
                        HidePageTitle();
                    }
                    else
                        ShowPageTitle(activeDiagram);
                   // The selection is emptied afterwards so no element stays selected after the
                   // title is added or removed.
                   activeDiagram.View.SelectionList.Clear();
                }
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace, so errors reach the caller
                // exactly as if there were no try.
                throw;
            }
        }

        private void onZoomSlider_ValueChanged(object sender, MouseEventArgs e)
        {
            // Both slider events use the same setter, so dragging and scrolling give the same
            // zoom.
            SetZoomValueFromSlider();
        }

        private void onZoomSlider_Scroll(object sender, EventArgs e)
        {
            SetZoomValueFromSlider();
        }

        private void SetZoomValueFromSlider()
        {
            // The slider value is used directly as the magnification; a value of 150 sets 150.
            if (activeDiagram != null)
                activeDiagram.View.Magnification = ZoomSlider.Value;
        }

        private PointF GetInitialDiagramOrigin()
        {
            // Eight view widths left and five view heights up; an 800 by 600 view gives (-6400,
            // -3000).
            return new PointF(-activeDiagram.View.Width * 8, -activeDiagram.View.Height * 5);
        }

        private PointF GetDiagramOrigin()
        {
            // Math.Log10 is base 10 and Math.Log is natural; for an 800 by 600 view at
            // magnification 100 this gives about (-800 + 1, 600 + 4.61), that is (-799, 604.61).
            return new PointF(-activeDiagram.View.Width + (float)Math.Log10(activeDiagram.View.Magnification / 10), activeDiagram.View.Height + (float)Math.Log(activeDiagram.View.Magnification));
        }

        private float SetZoomSliderValue(float zoomValue)
        {
            // Returns its argument unchanged; nothing is clamped or converted.
            return zoomValue;
        }

        
        private void onMainMenuSave_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Unlike Save As, errors from SaveFile are not caught in this handler.
                SaveFile();
            }
        }

        private void onMainMenuSaveAs_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                try
                {
                    SaveFileAs();
                }
                catch (Exception ex)
                {
                    Logger.LogAndDisplayError(ex);
                }
            }
        }

        private void onMainMenuOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an OK result opens the chosen file; errors while opening are logged and
                // shown.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    OpenDiagramFromFile(openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                Logger.LogAndDisplayError(ex);
            }
        }
        
        private void onMainMenuNew_Click(object sender, EventArgs e)
        {
            // The new diagram replaces activeDiagram, so every later command acts on it.
            activeDiagram = OpenEmptyDiagram();
        }

        private void onMainMenuExport_Click(object sender, EventArgs e)
        {
            if (activeDiagram == null) return;
            ExportTxtForm form = new ExportTxtForm();
            // The dialog shows a table built from the model's nodes and stays modal until closed.
            form.ShowElementsTable(activeDiagram.Model.Nodes);
            form.ShowDialog();
            form.Dispose();
        }

        private void onMainMenuDrawWizard_Click(object sender, EventArgs e)
        {
            try
            {
                DrawWizardForm wizard = new DrawWizardForm();
                if (wizard.ShowDialog() == DialogResult.OK)
                {
                    DrawWizard drawWizard = new DrawWizard();
                    // DrawWizard builds nodes from the wizard's drawing for the active diagram;
                    // they join the model only in the loop below, one AppendChild each.
                    List<Node> nodeList = drawWizard.Draw(wizard.drawing, activeDiagram);
                    foreach (Node node in nodeList)
                    {
                        activeDiagram.Model.AppendChild(node);
                    }
                    activeDiagram.View.SelectionList.Clear();
                }
                wizard.Dispose();
            }
            catch (Exception ex)
            {
                // Shows the message with its stack trace in a plain box instead of going through
                // Logger.
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        // Rotate elements by 45 degrees.
        private void onContextMenuRMBRotateM45_Click(object sender, EventArgs e)
        {
            // Each selected node is rotated on its own; an empty selection leaves the loop with
            // nothing to do. Opposite angles cancel, so -45 followed by 45 restores the node.
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {

                    node.Rotate(-45);
                }
            }
        }

        private void onContextMenuRMBRotateP45_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {
                    node.Rotate(45);
                }
            }
        }
        private void onContextMenuRMBRotateM90_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {
                    node.Rotate(-90);
                }
            }
        }

        private void onContextMenuRMBRotateP180_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {
                    node.Rotate(180);
                }
            }
        }

        private void onContextMenuRMBRotateP90_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {
                    node.Rotate(90);
                }
            }
        }

        // Scale double increase
        private void onContextMenuRmbResizeDouble_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {
                    // Doubles width and height; a half scale afterwards restores the size, for
                    // example 40 by 20 becomes 80 by 40 and then 40 by 20 again.
                    node.Scale(2f, 2f);
                }
            }
        }

        // Scale by half
        private void onContextMenuRmbResizeHalf_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                foreach (Node node in activeDiagram.View.SelectionList)
                {
                    node.Scale(0.5f, 0.5f);
                }
            }
        }

        // Lock elements
        private void onContextMenuRMBLock_Click(object sender, EventArgs e)
        {
            if (activeDiagram.View.SelectionList.Count >= 0)
            {
                // Updates are suspended while LockNodes runs so the change repaints once at
                // EndUpdate. A wait cursor shows meanwhile, and the previous cursor is put back.
                activeDiagram.BeginUpdate();
                Cursor oldCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                LockNodes(activeDiagram.View.SelectionList);
                this.Cursor = oldCursor;
                
                activeDiagram.EndUpdate();
                activeDiagram.Update();

            }
        }
        
        // RMB opening
        private void onContextMenuRMB_Opening(object sender, CancelEventArgs e)
        {
            // When the selection may not be changed, setting e.Cancel keeps the menu from opening
            // at all.
            if (activeDiagram != null && CanChangeElementProperties(activeDiagram))
            {
                // Properties are offered for at most one element and auto-naming only for several.
                ContextMenuRMBNodeProperties.Enabled = activeDiagram.View.SelectionList.Count <= 1;
                ContextMenuRMBAutoName.Enabled = activeDiagram.View.SelectionList.Count > 1;

                if (activeDiagram.View.SelectionList.Count == 1)
                {
                    ContextMenuRMBLock.Enabled = true;
                    // A single element shows as locked when its EditStyle forbids moving.
                    ContextMenuRMBLock.Checked = !activeDiagram.View.SelectionList[0].EditStyle.AllowMove;
                }
                else
                    SetRMBLockState(activeDiagram.View.SelectionList);
            }
            else
            {
                e.Cancel = true;
            }
        }


        // Check if user can rotate, mirror, lock, copy, paste, change properties
        private bool CanChangeElementProperties(SchematicDiagram diagram)
        {
            // Starts false, so with layers present an empty selection returns false.
            bool canChange = false;

            // A model without layers allows every change.
            if (diagram.Model.Layers.Count > 0)
            {
                if (diagram != null && diagram.View.SelectionList.Count > 0)
                {
                    foreach (Node node in diagram.View.SelectionList)
                    {
                        // One selected node outside layer 0 is enough. Three selected nodes with
                        // two of them in layer 0 still return true. The loop does not stop early.
                        if (!node.Layers.Contains(diagram.Model.Layers[0]))
                        {
                            canChange = true;
                        }
                    }
                }
            }
            else canChange = true;

            return canChange;
        }

        // Set lock element state
        private void SetRMBLockState(NodeCollection nodeCollection)
        {
            // An empty collection disables and unchecks the lock item.
            if (nodeCollection.Count == 0)
            {
                ContextMenuRMBLock.Enabled = false;
                ContextMenuRMBLock.Checked = false;
            }
            else
            {
                // Checked only when every node forbids moving; the first movable node ends the
                // scan.
                ContextMenuRMBLock.Enabled = true;
                bool isLocked = true;
                foreach (Node node in nodeCollection)
                {
                    if (node.EditStyle.AllowMove)
                    {
                        isLocked = false;
                        break;
                    }
                }
                ContextMenuRMBLock.Checked = isLocked;
            }
        }

        private void onCheckBoxScaleElements_CheckedChanged(object sender, EventArgs e)
        {
            // The scale value can be edited only while the checkbox is ticked.
            numScale.Enabled = CheckBoxScaleElements.Checked;
        }

        private void onContextMenuPaletteReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the palette currently shown in the group bar; failures are logged but
                // not shown.
                ReloadPalette(paletteGroupBar.CurrentSymbolPalette);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void onContextMenuPageRename_Click(object sender, EventArgs e)
        {
            RenameDrawing();
        }

        

        private void onMainMenuStartEditor_Click(object sender, EventArgs e)
        {
            try
            {
                StartSymbolEditor();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void onMainMenuHotkeys_Click(object sender, EventArgs e)
        {
            try
            {
                HotkeysForm hotkeysForm = new HotkeysForm();
                hotkeysForm.ShowDialog();
                hotkeysForm.Dispose();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void onMainMenuRegistration_Click(object sender, EventArgs e)
        {
            try
            {
                ProgramRegistration();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void onContextMenuPaletteOptions_Click(object sender, EventArgs e)
        {
            ShowPaletteOptions();
        }

        private void onMainMenuOptionsPalettes_Click(object sender, EventArgs e)
        {
            ShowPaletteOptions();
        }

        private void onPaletteGroupBar_GroupBarItemSelected(object sender, EventArgs e)
        {
            // Choosing another group clears the selected palette node.
            DeselectPaletteNode();
        }

        private void onMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseProgram receives the FormClosingEventArgs, through which closing can be
            // cancelled.
            CloseProgram(sender, e);
        }

        private void onPaletteGroupBar_NodeSelected(object sender, NodeEventArgs evtArgs)
        {
            ActivateCurrentSymbolSelectedInPalette(evtArgs);
        }

        private void onPaletteHistory_NodeSelected(object sender, NodeEventArgs evtArgs)
        {
            // A symbol picked from the history arms its tool, and the palette selection is then
            // cleared.
            if (activeDiagram != null && GroupPaletteHistory.SelectedNode != null)
            {
                ActivatePaletteNodeTool(GroupPaletteHistory.SelectedNode);
                DeselectPaletteNode();
            }
        }

        private void ActivateCurrentSymbolSelectedInPalette(NodeEventArgs evtArgs)
        {
            if (activeDiagram != null && evtArgs.Node != null)
            {
                ActivatePaletteNodeTool(evtArgs.Node);
                // The cross cursor shows while a symbol tool is armed.
                SetDiagramCursor(Cursors.Cross);
                // The handler is detached around SelectNode(null) so that clearing the history
                // selection cannot run onPaletteHistory_NodeSelected. It is reattached right after
                // so user picks still arrive.
                GroupPaletteHistory.NodeSelected -= new NodeEventHandler(onPaletteHistory_NodeSelected);
                GroupPaletteHistory.SelectNode(null);
                GroupPaletteHistory.NodeSelected += new NodeEventHandler(onPaletteHistory_NodeSelected);
            }
        }

        private void onMainMenuUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Same call as UpdateProgram, without the cursor changes.
                About.About.RunFrmUpdate(About.About.Language.PL, About.About.Programs.SchemEditor, Application.ProductVersion);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void UpdateProgram()
        {
            try
            {
                // A wait cursor shows during the check and is reset to Default on success and on
                // failure, not to the cursor that was there before.
                this.Cursor = Cursors.WaitCursor;
                About.About.RunFrmUpdate(About.About.Language.PL, About.About.Programs.SchemEditor, Application.ProductVersion);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                this.Cursor = Cursors.Default;
            }
        }

        private void MainMenuManual_Click(object sender, EventArgs e)
        {
            try
            {
                OpenManual();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void MainMenuReportBug_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start opens the log file in whatever program the shell associates with
                // it.
                System.Diagnostics.Process.Start(Logger.PathToLogFile);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void MainMenuAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // The text from Registration.GetFullInfo is passed to the about window together
                // with the product version.
                About.About.RunFrmAbout("PL", About.About.Programs.SchemEditor, Application.ProductVersion, Registration.GetFullInfo());
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void paletteGroupBar_NavigationPaneDropDownClick(object sender, Syncfusion.Windows.Forms.Tools.NavigationPaneDropDownClickEventArgs args)
        {
            // The drop-down click arguments go to ChangeChevronContextMenu unchanged.
            ChangeChevronContextMenu(args);
        }
    }
}
