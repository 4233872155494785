/*
 * Implements a symbol-palette editor window: a palette group bar lists the symbols of the open
 * palette, and the chosen symbol is loaded into a single diagram model where it is drawn, given
 * connection ports and restyled. Edits live only in the diagram until UpdatePalette clones the
 * model's nodes and writes them back into the palette slot at selectednodeNo; saving then
 * serializes the whole palette to a file. Four pieces of state tie the handlers together:
 * selectednodeNo (palette index of the symbol being edited, -1 for none), the model's Modified
 * flag, paletteChanged and filename. Switching symbols, adding a symbol, renaming and closing all
 * call UpdatePalette first or ask the user, so unsaved drawing work is not silently lost.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Schematic2.Common.Classes;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Windows.Forms.Tools;
using SymbolEditor.Forms;
using ComponentFactory.Krypton.Toolkit;
using Group = Syncfusion.Windows.Forms.Diagram.Group;

namespace SymbolEditor
{
    /// <summary>
    /// Main editor form; the constructor wires diagram and palette events, and the designer section
    /// builds the toolbar, status strip, diagram and palette bar.
    /// </summary>
    public class FormMain : KryptonForm
    {
        public FormMain()
        {
            // Controls must exist before their captions are localized and events attached, so
            // InitializeComponent runs first.
            InitializeComponent();
            Program.Lang.ReadToolStrip(toolStrip, Name);
            Program.Lang.ReadKryptonContextMenu(ContextMenuEditor);
            // A minimum grid pixel spacing of 1 keeps the grid drawn at the 1 mm spacings the grid
            // drop-down offers.
            _activeDiagram.View.Grid.MinPixelSpacing = 1;
            _activeDiagram.EventSink.NodeCollectionChanged += onNodeCollectionChanged;
            _activeDiagram.EventSink.NodeClick += onNodeClick;
            _activeDiagram.MouseDown += onDiagramMouseDown;
            _activeDiagram.EventSink.NodeSelected += onDiagram_NodeSelected;
            _activeDiagram.EventSink.NodeDeselected += onDiagram_NodeDeselected;
            _activeDiagram.EventSink.MagnificationChanged += onMagnificationChanged;
            paletteGroupBar.NodeSelected += onPaletteSymbolSelected;
            _activeDiagram.EventSink.ToolActivated += onToolActivated;
        }

        private void onDiagramMouseDown(object sender, MouseEventArgs e)
        {
            // Remembered so onNodeClick can require the left button before adding a port.
            pressedMouseButton = e.Button;
        }

        private void onMagnificationChanged(ViewMagnificationEventArgs evtArgs)
        {
            // Keeps the zoom box showing the current magnification, e.g. 200 becomes "200%",
            // however the zoom was changed.
            comboBoxZoom.Text = _activeDiagram.View.Magnification + "%";
        }

        private void onToolActivated(ToolEventArgs evtArgs)
        {
            // Picks the cursor applied when the mouse enters the diagram: the select tool gets the
            // arrow, drawing tools get a cross, and pan or zoom keep whatever cursor was set
            // before.
            switch (evtArgs.Tool.Name)
            {
                case "PanTool":
                    break;
                case "ZoomTool":
                    break;
                case "SelectTool":
                    diagramCursor = Cursors.Default;
                    break;
                default:
                    diagramCursor = Cursors.Cross;
                    break;
            }
        }

        #region Diagram methods

        /// <summary>
        /// When a node is deselected the single-selection actions go dark and the open properties
        /// window is emptied.
        /// </summary>
        private void onDiagram_NodeDeselected(NodeSelectedEventArgs evtArgs)
        {
            ButtonLineStyleSolid.Enabled = false;
            ButtonProperties.Enabled = false;
            if (formProperties != null && formProperties.Visible)
            {
                formProperties.Symbol = null;
            }
        }

        private void onDiagram_NodeSelected(NodeSelectedEventArgs evtArgs)
        {
            // Status bar shows the node's text form, its port count and its size as
            // "width;height".
            toolStripLabelNodeSelected.Text = evtArgs.Node.ToString();
            toolStripLabelPorts.Text = "Count: " + evtArgs.Node.Ports.Count;
            toolStripStatusLabelSize.Text = evtArgs.Node.Size.Width + ";" + evtArgs.Node.Size.Height;

            // Line style and properties need exactly one selected node that is not a Group; two
            // nodes, or one group, leave both buttons disabled.
            ButtonLineStyleSolid.Enabled = ButtonProperties.Enabled = _activeDiagram.View.SelectionList.Count == 1 && !(_activeDiagram.View.SelectionList[0] is Group);
            if (formProperties != null && formProperties.Visible)
            {
                // The properties window follows the selection only while it is visible.
                formProperties.Symbol = evtArgs.Node;
            }
        }

        /// <summary>
        /// Handles a click on a palette symbol: offers to save the symbol being edited, then loads
        /// the clicked symbol into the diagram and records its index.
        /// </summary>
        private void onPaletteSymbolSelected(object sender, NodeEventArgs evtArgs)
        {
            if (evtArgs.Node == null)
            {
                return;

            }
            // The bar is locked while the save prompt is up; it is unlocked again either in the
            // Cancel branch or by EnableControls below.
            paletteGroupBar.Enabled = false;
            if (_activeDiagram.Model.Modified)
            {
                // selectednodeNo still holds the index of the symbol being edited, not the one
                // just clicked, so the prompt names the old symbol.
                var symbolName = paletteGroupBar.CurrentSymbolPalette.Nodes[selectednodeNo].Name;
                var result = AskSaveSymbolChanges(symbolName);
                if (result == DialogResult.Yes)
                {
                    // Yes writes the diagram back into the old palette slot before it is replaced;
                    // No falls through and discards the edits.
                    UpdatePalette();
                }
                else if (result == DialogResult.Cancel)
                {
                    paletteGroupBar.Enabled = true;
                    // The handler is detached while the old symbol is reselected; otherwise
                    // SelectNode would raise NodeSelected and re-enter this method.
                    paletteGroupBar.NodeSelected -= onPaletteSymbolSelected;
                    paletteGroupBar.SelectNode(paletteGroupBar.CurrentSymbolPalette.Nodes[selectednodeNo]);
                    paletteGroupBar.NodeSelected += onPaletteSymbolSelected;
                    return;
                }


            }

            // Index is looked up in the current palette's node list; a node from outside that list
            // gives -1.
            SelectednodeNo = paletteGroupBar.CurrentSymbolPalette.Nodes.IndexOf(evtArgs.Node);

            if (SelectednodeNo == -1)
            {
                // A -1 index would make later UpdatePalette calls skip the write-back, so it is
                // stopped here with an exception.
                throw new Exception();
            }
            ChangeModel(evtArgs.Node);

            toolStripLabelModel.Text = evtArgs.Node.Name;
            EnableControls();
            _activeDiagram.View.SelectionList.Clear();
            // Loading a symbol is not an edit, so the modified flag is reset after the model has
            // been replaced.
            _activeDiagram.Model.Modified = false;
        }


        private DialogResult AskSaveSymbolChanges(string symbolName)
        {
            // Yes/No/Cancel prompt naming the symbol; the caller treats Yes as save, Cancel as
            // stay on the current symbol.
            return KryptonMessageBox.Show("Zapisać zmiany " + symbolName + " ?", "", MessageBoxButtons.YesNoCancel);
        }

        private void onNodeClick(NodeMouseEventArgs evtArgs)
        {
            // Clicking a node adds a port only while the port toggle is checked and the left
            // button was the one pressed.
            if (ButtonConnectionPort.Checked && pressedMouseButton == MouseButtons.Left)
            {
                AddPort(evtArgs);
            }
        }

        /// <summary>
        /// Creates a visible connection port on the clicked node at the mouse position.
        /// </summary>
        private void AddPort(NodeMouseEventArgs evtArgs)
        {
            var node = evtArgs.Node;

            var port = new ConnectionPoint();
            port.VisualType = PortVisualType.InvertedTriangle;
            port.FillStyle.Color = Color.Gray;
            port.LineStyle.LineColor = Color.Blue;
            port.LineStyle.LineWidth = 0;
            port.LineStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            port.ConnectionPointSize = ConnectionPointSize.Large;

            // transform the mouse coordinates into 
            // the node's coordinate system
            PointF[] pts = { _activeDiagram.Controller.MouseLocation };
            // The parents' transformation maps node coordinates to diagram coordinates; inverting
            // it maps the diagram-space mouse location into the node's own coordinate system,
            // which is what the port offsets use.
            var transformation = HandlesHitTesting.GetParentsTransformations(node, true);
            transformation.Invert();
            transformation.TransformPoints(pts);
            port.OffsetX = pts[0].X;
            port.OffsetY = pts[0].Y;

            if (port.OffsetX == 0 && port.OffsetY == 0)
                port.OffsetX += 0.00001f; // otherwise, the port will be "docked" in the node's center

            node.Ports.Add(port);
            
            // Forces a repaint including child controls so the new port shows at once.
            _activeDiagram.Invalidate(true);
        }



        /// <summary>
        /// Every node added to the model, whether drawn, pasted or loaded, loses its central port,
        /// and text nodes get a transparent border.
        /// </summary>
        private void onNodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            if (evtArgs.ChangeType == CollectionExChangeType.Added)
            {
                foreach (var objectElement in evtArgs.Elements)
                {
                    if (objectElement is Node)
                    {
                        var node = (Node)objectElement;
                        DisableCentralPort(node);
                        AddConnectors(node);
                    }

                    if (objectElement is TextNode)
                    {
                        ((TextNode)objectElement).LineStyle.LineColor = Color.Transparent;
                    }
                }
            }
        }

        private void AddConnectors(Node node)
        {
            if(node is Line)
            {
                
            }
        }


        /// <summary>
        /// Turning off the central port leaves only ports placed explicitly with the port tool.
        /// </summary>
        private void DisableCentralPort(Node node)
        {
            node.EnableCentralPort = false;
        }

        #endregion

        #region FileMenu methods

        /// <summary>
        /// Starts a new palette: closes the current one (with an optional save), asks for a name
        /// and, if one is given, creates its first symbol.
        /// </summary>
        private void onButtonNewPalette_Click(object sender, EventArgs e)
        {
            if (paletteGroupBar.CurrentSymbolPalette != null)
            {
                ClosePalette(sender, e);
            }

            // An empty filename makes the first save build its path from the palettes folder and
            // the palette name.
            Filename = string.Empty;

            // A cancelled or empty name returns null and leaves the interface as it was.
            if (AddPalette() != null)
            {
                onButtonAddSymbol_Click(sender, e);
                EnableInterface();
                _activeDiagram.Model.HistoryManager.ClearHistory();
                _activeDiagram.Model.Modified = false;
                // Marks the new palette as unsaved so closing it prompts for a save even with no
                // drawing.
                paletteChanged = true;
            }


        }

        /// <summary>
        /// Returns the palette created by the group bar, or null when the user gives no name.
        /// </summary>
        private object AddPalette()
        {
            string description = Program.Lang.ReadString("FormMain", "AddPaletteDialogText", "AddPaletteDialogText!!!");
            string title = Program.Lang.ReadString("FormMain", "AddPaletteDialogCaption", "AddPaletteDialogCaption!!!");

            string paletteName = KryptonInputBox.Show(description, title);
            if (!string.IsNullOrEmpty(paletteName))
            {
                return paletteGroupBar.AddPalette(paletteName);
            }

            return null;
        }

        /// <summary>
        /// Menus first, then the diagram and palette bar; EnableMenus turns on every toolbar item
        /// and then switches the selection-dependent ones back off.
        /// </summary>
        private void EnableInterface()
        {
            EnableMenus();
            EnableControls();
        }

        private void EnableControls()
        {
            // Both Enabled and Visible are set because the designer starts the diagram and palette
            // bar hidden and disabled.
            paletteGroupBar.Enabled = true;
            paletteGroupBar.Visible = true;
            _activeDiagram.Enabled = true;
            _activeDiagram.Visible = true;
        }

        private void DisableControls()
        {
            paletteGroupBar.Enabled = false;
            paletteGroupBar.Visible = false;
            _activeDiagram.Enabled = false;
            _activeDiagram.Visible = false;
        }

        private void EnableMenus()
        {
            // Every item, separators and zoom box included, is enabled; there is no per-item rule.
            foreach (ToolStripItem button in toolStrip.Items)
            {
                button.Enabled = true;
            }

            // These two depend on a single non-group selection, which onDiagram_NodeSelected
            // re-evaluates.
            ButtonLineStyleSolid.Enabled = false;
            ButtonProperties.Enabled = false;
        }

        /// <summary>
        /// Any exception from adding a symbol is logged and shown rather than escaping the click
        /// handler.
        /// </summary>
        private void onButtonAddSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                AddSymbol();
            }
            catch (Exception exc)
            {
                Logger.LogAndDisplayError(exc);
            }
        }


        /// <summary>
        /// Appends a new empty symbol to the current palette and makes it the one being edited;
        /// does nothing when no palette is open.
        /// </summary>
        private void AddSymbol()
        {
            SymbolPalette currentPalette = paletteGroupBar.CurrentSymbolPalette;
            
            if (currentPalette != null)
            {
                // A disabled diagram means nothing is being edited yet, so there is nothing to
                // save and the undo history is wiped.
                if (!_activeDiagram.Enabled)
                {
                    _activeDiagram.Enabled = true;
                    _activeDiagram.Model.HistoryManager.ClearHistory();
                }
                else if (_activeDiagram.Model.Modified)
                {
                    // With an edited symbol open, its changes are written back to its palette slot
                    // before the model is cleared.
                    UpdatePalette();
                }
                _activeDiagram.Model.Clear();

                // The prompt starts empty; an empty or cancelled answer falls back to a numeric
                // name.
                string defaultName = AskUserNewNodeName(null);
                if (string.IsNullOrEmpty(defaultName))
                {
                    defaultName = GetDefaultSymbolName(currentPalette);
                }

                // Every new symbol starts as an empty Group named after the answer.
                Node newNode = new Group();
                newNode.Name = defaultName;
                // AppendChild returns the new position in the palette, which becomes the slot
                // UpdatePalette writes to.
                SelectednodeNo = currentPalette.AppendChild(newNode);
                _activeDiagram.Model.Clear();

                EnableControls();

                _activeDiagram.Model.Name = defaultName;
                comboBoxZoom.Text = _activeDiagram.View.Magnification + "%";
                toolStripLabelModel.Text = defaultName;
            }
        }


        /// <summary>
        /// Names a symbol after its would-be position: a palette holding 3 symbols gives "4", a
        /// null palette gives "1".
        /// </summary>
        private string GetDefaultSymbolName(SymbolPalette palette)
        {
            int symbolNumber = 1;

            if (palette != null)
            {
                symbolNumber = palette.Nodes.Count + 1;
            }

            return symbolNumber.ToString();
        }

        /// <summary>
        /// Shows an input box prefilled with currentName (empty when it is null or empty) and
        /// returns whatever the user typed, which may be empty.
        /// </summary>
        private string AskUserNewNodeName(string currentName)
        {
            string newNodeName = string.Empty;
            if (!string.IsNullOrEmpty(currentName))
            {
                newNodeName = currentName;
            }
            string description = Program.Lang.ReadString("FormMain", "AddSymbolDialogText", "AddSymbolDialogText!!!");
            string title = Program.Lang.ReadString("FormMain", "AddSymbolDialogCaption", "AddSymbolDialogCaption!!!");
            newNodeName = KryptonInputBox.Show(this, description, title, newNodeName);
            return newNodeName;
        }

        /// <summary>
        /// Same as AskUserNewNodeName but with the rename captions; an empty result means the
        /// caller leaves the name unchanged.
        /// </summary>
        private string AskUserRenameNodeName(string currentName)
        {
            string newNodeName = string.Empty;
            if (!string.IsNullOrEmpty(currentName))
            {
                newNodeName = currentName;
            }
            string description = Program.Lang.ReadString("FormMain", "RenameSymbolDialogText", "AddSymbolDialogText!!!");
            string title = Program.Lang.ReadString("FormMain", "RenameSymbolDialogCaption", "AddSymbolDialogCaption!!!");
            newNodeName = KryptonInputBox.Show(this, description, title, newNodeName);
            return newNodeName;
        }

        #endregion

        #region ViewMenu methods

        /// <summary>
        /// Parses the zoom box text into a magnification: "125%" has its first '%' removed and
        /// becomes 125.
        /// </summary>
        private void onComboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(comboBoxZoom.Text))
            {
                string newZoom = comboBoxZoom.Text;
                int indexOfPercentageSign = newZoom.IndexOf('%');
                if (indexOfPercentageSign >= 0)
                {
                    newZoom = newZoom.Remove(indexOfPercentageSign, 1);
                }
                int newZoomValue;
                // Text that does not parse as an integer leaves the magnification unchanged.
                if (int.TryParse(newZoom, out newZoomValue))
                {
                    _activeDiagram.View.Magnification = newZoomValue;
                }
            }
        }

        #endregion

        #region EditorMenu methods

        /// <summary>
        /// Clipboard actions run only when the diagram reports them possible, so a click with
        /// nothing selected does nothing.
        /// </summary>
        private void onButtonCut_Click(object sender, EventArgs e)
        {
            if (_activeDiagram.CanCut)
            {
                _activeDiagram.Cut();
            }
        }

        private void onButtonCopy_Click(object sender, EventArgs e)
        {
            if (_activeDiagram.CanCopy)
            {
                _activeDiagram.Copy();
            }
        }

        private void onButtonPaste_Click(object sender, EventArgs e)
        {
            if (_activeDiagram.CanPaste)
            {
                _activeDiagram.Paste();
            }
        }

        #endregion

        #region ToolBar methods

        private void onButtonPanTool_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool("PanTool");
        }

        /// <summary>
        /// Returning to selection also turns off port placement, so clicks stop adding ports, and
        /// drops the current selection.
        /// </summary>
        private void onButtonToolSelect_Click(object sender, EventArgs e)
        {
            ButtonConnectionPort.Checked = false;
            _activeDiagram.Controller.ActivateTool("SelectTool");
            _activeDiagram.View.SelectionList.Clear();
            _activeDiagram.UpdateStyles();
            _activeDiagram.UpdateView();
        }

        /// <summary>
        /// The tool is activated by name and then read back from the controller to set its options:
        /// a left semicircle with a transparent fill.
        /// </summary>
        private void ButtonSemiCircle_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool("SemiCircleTool");
            SemiCircleTool tool = _activeDiagram.Controller.ActiveTool as SemiCircleTool;
            tool.SemiCircleType = SemiCircleType.Left;
            tool.FillStyle.Color = Color.Transparent;
        }

        private void onButtonPolylinetool_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool("PolyLineTool");
        }

        private void onButtonLineTool_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool("LineTool");
        }

        /// <summary>
        /// These buttons hand the controller a new tool instance on every click instead of
        /// activating a named tool.
        /// </summary>
        private void onButtonRectangle_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new CustomRectangleTool(_activeDiagram.Controller, 1));
        }

        private void onButtonEllipseTool_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new CustomEllipseTool(_activeDiagram.Controller, 1));
        }

        private void onButtonPolygon_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new CustomPolygonTool(_activeDiagram.Controller, 1));
        }

        private void onButtonCurve_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new CustomCurveTool(_activeDiagram.Controller, 1));
        }

        private void onButtonArc_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new CustomSplineTool(_activeDiagram.Controller, 1));
        }

        private void onButtonImage_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new BitmapTool(_activeDiagram.Controller));
        }

        private void onButtonText_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.ActivateTool(new TextTool(_activeDiagram.Controller));
        }

        /// <summary>
        /// Grouping and ungrouping act on the controller's current selection.
        /// </summary>
        private void onButtonGroup_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.Group();
        }

        private void onButtonUngroup_Click(object sender, EventArgs e)
        {
            _activeDiagram.Controller.UnGroup();
        }

        /// <summary>
        /// Moves the selection one step forward in the drawing order, then repaints so the new
        /// order is visible.
        /// </summary>
        private void onButtonBringToFront_Click(object sender, EventArgs e)
        {
            if (_activeDiagram != null)
            {
                _activeDiagram.Controller.BringForward();
                _activeDiagram.Refresh();
            }
        }

        private void onButtonSendBack_Click(object sender, EventArgs e)
        {
            if (_activeDiagram != null)
            {
                _activeDiagram.Controller.SendBackward();
                _activeDiagram.Refresh();
            }
        }

        /// <summary>
        /// Undo and redo change the model directly, so the view is refreshed afterwards.
        /// </summary>
        private void onButtonUndo_Click(object sender, EventArgs e)
        {
            _activeDiagram.Model.HistoryManager.Undo();
            _activeDiagram.UpdateView();
        }

        private void onButtonRedo_Click(object sender, EventArgs e)
        {
            _activeDiagram.Model.HistoryManager.Redo();
            _activeDiagram.UpdateView();
        }

        #endregion

        #region Files methods

        /// <summary>
        /// Writes the edited symbol into the palette and saves the palette to disk, then shows
        /// where it was saved.
        /// </summary>
        private void onButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SymbolPalette palette = UpdatePalette();

                if (palette != null)
                {
                    // With no known file, the path becomes the palettes folder plus the palette
                    // name plus ".edp".
                    if (Filename.Length <= 0)
                    {
                        Filename = Program.UserPalettesCatalog + "\\" + paletteGroupBar.CurrentSymbolPalette.Name +
                                   ".edp";
                    }
                    
                    // A palette with no symbols is not written and no notification is shown.
                    if (Filename.Length > 0 && palette.Nodes.Count > 0)
                    {
                        SavePalette(palette, Filename);
                    
                        paletteGroupBar.Refresh();
                        // The modified flag is cleared only after a successful write; a failure
                        // goes to the catch below and leaves it set.
                        _activeDiagram.Model.Modified = false;
                        using (NotificationForm dialog = new NotificationForm(Filename))
                        {
                            dialog.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.LogAndDisplayError(exc);
            }
        }

        /// <summary>
        /// Copies the diagram's content back into the palette slot selectednodeNo and returns the
        /// current palette, which is null when none is open.
        /// </summary>
        private SymbolPalette UpdatePalette()
        {
            SymbolPalette currentPalette = paletteGroupBar.CurrentSymbolPalette;

            // With no palette, or selectednodeNo at -1 after a delete, nothing is written.
            if (currentPalette != null && SelectednodeNo != -1)
            {
                Model model = _activeDiagram.Model;
                Node groupCopy;
                if (model != null)
                {
                    // A clone is written so later drawing in the diagram does not alter the stored
                    // symbol.
                    NodeCollection groupCopyCollection = (NodeCollection) model.Nodes.Clone();
                    DeleteEmptyGroups(groupCopyCollection);

                    // Several top-level nodes are wrapped in a new Group, exactly one is stored as
                    // it is, and none leaves the palette entry untouched.
                    if (groupCopyCollection.Count > 1)
                    {
                        groupCopy = new Group(groupCopyCollection);
                    }
                    else if (groupCopyCollection.Count > 0)
                    {
                        groupCopy = groupCopyCollection.First;
                    }
                    else
                    {
                        groupCopy = null;
                    }
                }
                else
                {
                    // Without a model the stored symbol is cloned and written back to itself,
                    // keeping its content.
                    groupCopy = currentPalette.Nodes[SelectednodeNo].Clone() as Node;
                }

                if (groupCopy != null)
                {
                    // The symbol takes the model's name, so renames made through the model reach
                    // the palette and its visible list entry.
                    groupCopy.Name = _activeDiagram.Model.Name;
                
                    var palette = paletteGroupBar.GroupBarItems[paletteGroupBar.SelectedItem].Client as PaletteGroupView;
                    // The list item shown in the group bar has its text changed too, since
                    // updating the node does not relabel it.
                    palette.GroupViewItems[SelectednodeNo].Text = groupCopy.Name;

                    currentPalette.UpdateNode(groupCopy, SelectednodeNo);

                    paletteChanged = false;
                }
                // The preview image and icons are refreshed even when no node was written.
                currentPalette.UpdateImage(SelectednodeNo);
                currentPalette.UpdateIcons();
            }
            return currentPalette;
        }

        /// <summary>
        /// Removes top-level Groups with no children from the collection; nested empty groups are
        /// left alone.
        /// </summary>
        private void DeleteEmptyGroups(NodeCollection nodes)
        {
            if (nodes != null && nodes.Count > 0)
            {
                foreach (var node in nodes)
                {
                    if (node is Group)
                    {
                        if (((Group) node).ChildCount == 0)
                        {
                            // Removing while enumerating would break the foreach, so after one
                            // removal the method restarts on the whole collection and stops this
                            // loop; two empty groups take two restarts.
                            nodes.Remove(node);
                            DeleteEmptyGroups(nodes);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the palette with BinaryFormatter, overwriting any file at the path.
        /// </summary>
        private void SavePalette(SymbolPalette palette, string strSavePath)
        {
            if (palette == null)
            {
                throw new ArgumentNullException("palette");
            }

            // The palette is renamed after the file, e.g. "C:\\p\\Relays.edp" gives the name
            // "Relays".
            palette.Name = Path.GetFileNameWithoutExtension(strSavePath);

            using (var fs = new FileStream(strSavePath, FileMode.Create, FileAccess.Write))
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(fs, palette);
            }
        }

        /// <summary>
        /// Closes the current palette, lets the user pick a file from the palettes folder and, when
        /// one loads, opens its selected symbol for editing.
        /// </summary>
        private void onButtonOpenFile_Click(object sender, EventArgs e)
        {
            if (paletteGroupBar.CurrentSymbolPalette != null)
            {
                ClosePalette(sender, e);
            }
            openPaletteDialog.InitialDirectory = Program.UserPalettesCatalog;

            if (openPaletteDialog.ShowDialog(this) == DialogResult.OK)
            {
                SymbolPalette palette = OpenPaletteFile(openPaletteDialog.FileName);

                if (palette != null)
                {
                    paletteGroupBar.AddPalette(palette);
                    EnableMenus();

                    // The diagram is loaded only if the group bar already has a selected node in
                    // the new palette.
                    if (paletteGroupBar.SelectedNode != null)
                    {
                        ChangeModel(paletteGroupBar.SelectedNode);
                        // The backing field is set directly; ChangeModel has already cleared the
                        // modified flag.
                        selectednodeNo = paletteGroupBar.CurrentSymbolPalette.Nodes.IndexOf(paletteGroupBar.SelectedNode);
                        EnableControls();
                        _activeDiagram.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the diagram content with the given node; the order ends with the history
        /// cleared and the flag reset so loading counts neither as an undo step nor as an edit.
        /// </summary>
        private void ChangeModel(Node node)
        {
            _activeDiagram.Model.Clear();
            _activeDiagram.Model.AppendChild(node);
            _activeDiagram.Model.Name = node.Name;
            _activeDiagram.View.SelectionList.Clear();
            _activeDiagram.Model.HistoryManager.ClearHistory();
            _activeDiagram.Model.Modified = false;
        }

        /// <summary>
        /// Asks to save when the palette is new or the diagram is modified, then clears the diagram
        /// and removes the selected group bar item.
        /// </summary>
        private void ClosePalette(object sender, EventArgs e)
        {
            if (paletteChanged || _activeDiagram.Model.Modified)
            {
                if (AskUserToSaveChanges())
                {
                    onButtonSave_Click(sender, e);
                }
            }
            _activeDiagram.Model.Clear();
            paletteGroupBar.GroupBarItems.RemoveAt(paletteGroupBar.SelectedItem);
        }

        /// <summary>
        /// OK means save; Cancel only skips the save, the palette is still closed by the caller.
        /// </summary>
        private bool AskUserToSaveChanges()
        {
            string info = Program.Lang.ReadString("FormMain", "SavePaletteDialogText", "AddSymbolDialogText!!!");
            return KryptonMessageBox.Show(info, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                         MessageBoxDefaultButton.Button1) == DialogResult.OK;
        }

        #endregion


        /// <summary>
        /// Applies the cursor chosen in onToolActivated only while the mouse is over the diagram.
        /// </summary>
        private void diagram_MouseEnter(object sender, EventArgs e)
        {
            Cursor = diagramCursor;
        }

        private void diagram_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Loads a palette either by converting a stencil or drawing file or by deserializing a
        /// saved palette; returns null when deserialization fails.
        /// </summary>
        private SymbolPalette OpenPaletteFile(string strFileName)
        {
            SymbolPalette palette = null;

            // The pattern is unanchored and '.' matches any character, so any occurrence of these
            // sequences anywhere in the path, in any case, selects the converter.
            Match match = Regex.Match(strFileName, ".vss|.vsx|.vsd|.vdx", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);

            if (match.Success)
            {
                
                VisioStencilConverter vsc = new VisioStencilConverter(strFileName, this);
                vsc.ShowProgressDialog = true; 
                palette = vsc.Convert();
                // A converted palette has no file of its own yet, so its first save goes to the
                // palettes folder.
                Filename = string.Empty;
            }
            else
            {
                // Set before reading, so a file that then fails to load is still remembered as the
                // current file.
                Filename = strFileName;
                using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                {
                    IFormatter formatter = new BinaryFormatter();
                    // The binder from AppStateSerializer controls how stored type names map to
                    // types during deserialization.
                    formatter.Binder = AppStateSerializer.CustomBinder;

                    try
                    {
                        // The resolver is attached only for this one call and detached in finally,
                        // so it is removed even when deserialization throws.
                        AppDomain.CurrentDomain.AssemblyResolve += Syncfusion.DiagramBaseAssembly.AssemblyResolver;
                        palette = (SymbolPalette) formatter.Deserialize(fs);
                        palette.UpdateIcons();
                    }
                    catch (Exception ex)
                    {
                        Logger.LogAndDisplayError(ex);
                    }
                    finally
                    {
                        AppDomain.CurrentDomain.AssemblyResolve -= Syncfusion.DiagramBaseAssembly.AssemblyResolver;
                    }
                    
                }
                
            }
            return palette;
        }

        /// <summary>
        /// Deletes the symbol selected in the group bar after a Yes/No confirmation.
        /// </summary>
        private void onButtonDeleteSymbol_Click(object sender, EventArgs e)
        {
            SymbolPalette currentPalette = paletteGroupBar.CurrentSymbolPalette;
            Node selectedNode = paletteGroupBar.SelectedNode;

            if (selectedNode == null)
            {
                MessageBox.Show("Please select a node to delete");
                return;
            }

            if (MessageBox.Show("Usunuć symbol " + selectedNode.Name + " ?", Application.ProductName, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (currentPalette != null && selectedNode != null)
                {
                    currentPalette.RemoveChild(selectedNode);

                    _activeDiagram.Model.Clear();
                    _activeDiagram.Model.Modified = false;
                    // With the slot gone, -1 stops UpdatePalette from writing into whatever now
                    // sits at the old index.
                    SelectednodeNo = -1;

                    // Deleting the last symbol hides the editor until another symbol is added.
                    if (currentPalette.Nodes.Count == 0)
                    {
                        // disable gui
                        DisableControls();
                    }
                }
            }
        }

        private void diagram_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click cancels any drawing tool back to selection; with selection already
            // active it opens the context menu.
            if (e.Button == MouseButtons.Right)
            {
                if (!(_activeDiagram.Controller.ActiveTool is Syncfusion.Windows.Forms.Diagram.SelectTool))
                {
                    _activeDiagram.Controller.DeactivateTool(_activeDiagram.Controller.ActiveTool);
                    _activeDiagram.Controller.ActivateTool("SelectTool");
                    Cursor = Cursors.Default;
                    _activeDiagram.Controller.SelectionList.Clear();
                }
                else
                {
                    ContextMenuEditor.Show(this);
                }
            }
        }

        /// <summary>
        /// Removes the ports of every top-level node and, through groups, of every nested node.
        /// </summary>
        private void onButtonClearConnections_Click(object sender, EventArgs e)
        {
            if (_activeDiagram.Model.Nodes.Count > 0)
            {
                foreach (Node node in _activeDiagram.Model.Nodes)
                {
                    ClearConnections(node);
                }
            }
            _activeDiagram.Update();
            _activeDiagram.Refresh();
        }

        private void ClearConnections(Node node)
        {
            // Plain nodes are handed to DeletePorts; groups clear their own ports and recurse into
            // each child.
            if (!(node is Group))
            {
                DeletePorts(node);
            }
            else
            {
                node.Ports.Clear();
                Group group = (Group) node;

                for (int i = 0; i < group.ChildCount; i++)
                {
                    ClearConnections(group.GetChild(i));
                }
            }
        }

        private void DeletePorts(Node node)
        {
            node.Ports.Clear();
            int count = node.Ports.Count;
            for (int i = 0; i < count; i++)
            {
                node.Ports.Remove(node.Ports[0]);
            }
        }

        #region ShortKeys

        /// <summary>
        /// Path of the palette file, empty when the palette has not been saved or loaded from a
        /// file yet.
        /// </summary>
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// The form has KeyPreview set, so these shortcuts are seen before the focused control
        /// handles the key.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    ButtonConnectionPort.Checked = false;
                    break;
                case Keys.Z:
                    // Modifiers must be exactly Control; Ctrl+Shift+Z, for example, does nothing
                    // here.
                    if (e.Modifiers == Keys.Control)
                    {
                        _activeDiagram.Model.HistoryManager.Undo();
                        _activeDiagram.UpdateView();
                    }
                    break;
                case Keys.Y:
                    if (e.Modifiers == Keys.Control)
                    {
                        _activeDiagram.Model.HistoryManager.Redo();
                        _activeDiagram.UpdateView();
                    }
                    break;
                case Keys.A:
                    if (e.Modifiers == Keys.Control)
                    {
                        _activeDiagram.Controller.SelectAll();
                        _activeDiagram.UpdateView();
                    }
                    break;
                case Keys.C:
                    if(e.Modifiers == Keys.Control && _activeDiagram.CanCopy)
                    {
                        _activeDiagram.Copy();
                    }
                    break;        
                case Keys.X:
                    if (e.Modifiers == Keys.Control && _activeDiagram.CanCut)
                    {
                        _activeDiagram.Cut();
                    }
                    break;
                case Keys.V:
                    if (e.Modifiers == Keys.Control && _activeDiagram.CanPaste)
                    {
                        _activeDiagram.Paste();
                    }
                    break;
                case Keys.G:
                    // G and U need no modifier and are ignored while text is being edited so they
                    // can be typed.
                    if (!_activeDiagram.Controller.TextEditor.IsEditing)
                    {
                        _activeDiagram.Controller.Group();
                        _activeDiagram.Refresh();
                    }
                    break;
                case Keys.U:
                    if (!_activeDiagram.Controller.TextEditor.IsEditing)
                    {
                        _activeDiagram.Controller.UnGroup();
                        _activeDiagram.Refresh();
                    }
                    break;
                case Keys.B:
                    break;
                case Keys.W:
                    break;
                case Keys.D1:
                    // scale 1:2
                    if (!_activeDiagram.Controller.TextEditor.IsEditing && _activeDiagram.View.SelectionList.Count >= 0)
                    {
                        foreach (var diagramNode in _activeDiagram.View.SelectionList)
                        {
                            // Each selected node is halved in both directions, e.g. 40 by 20
                            // becomes 20 by 10.
                            diagramNode.Scale(0.5f, 0.5f);
                        }
                    }
                    _activeDiagram.Refresh();
                    break;
                case Keys.D2:
                    // scale 2:1
                    if (!_activeDiagram.Controller.TextEditor.IsEditing && _activeDiagram.View.SelectionList.Count >= 0)
                    {
                        foreach (var diagramNode in _activeDiagram.View.SelectionList)
                        {
                            // Each selected node is doubled in both directions, e.g. 40 by 20
                            // becomes 80 by 40.
                            diagramNode.Scale(2, 2);
                        }
                    }
                    _activeDiagram.Refresh();
                    break;
            }
        }


        private void diagram_MouseWheelZoom(object sender, MouseWheelZoomEventArgs e)
        {
            // Wheel up adds 100 percent; wheel down subtracts 100 only above 150, so 300 becomes
            // 200, 200 becomes 100, and 150 or 120 stay as they are.
            switch (e.Delta > 0 ? 1 : 0)
            {
                    case 1:
                    _activeDiagram.View.Magnification += 100;
                    break;
                    case 0:
                    _activeDiagram.View.Magnification = _activeDiagram.View.Magnification > 150
                                                            ? _activeDiagram.View.Magnification - 100
                                                            : _activeDiagram.View.Magnification;
                    break;
            }
        }

        #endregion

        private void onButtonSnap_Click(object sender, EventArgs e)
        {
            // ButtonSnap uses CheckOnClick, so Checked already holds the toggled state when this
            // runs.
            _activeDiagram.View.Grid.SnapToGrid = ButtonSnap.Checked;
        }

        private void onContextMenuRMBSize_Click(object sender, EventArgs e)
        {
            // The size dialog opens modally and only for a single selected node.
            if (_activeDiagram.View.SelectionList.Count == 1)
            {
                Node node = _activeDiagram.View.SelectionList[0];
                SizeDialog form = new SizeDialog(node);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Sets both grid spacings; the grid measures in millimetres, so 1 means a 1 mm grid. The
        /// handlers below differ only in the value.
        /// </summary>
        private void onGridSpacing1_Click(object sender, EventArgs e)
        {
            float spacing = 1;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing2_Click(object sender, EventArgs e)
        {
            float spacing = 2;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing3_Click(object sender, EventArgs e)
        {
            float spacing = 3;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing4_Click(object sender, EventArgs e)
        {
            float spacing = 4;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing5_Click(object sender, EventArgs e)
        {
            float spacing = 5;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing10_Click(object sender, EventArgs e)
        {
            float spacing = 10;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing15_Click(object sender, EventArgs e)
        {
            float spacing = 15;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing20_Click(object sender, EventArgs e)
        {
            float spacing = 20;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onGridSpacing25_Click(object sender, EventArgs e)
        {
            float spacing = 25;
            _activeDiagram.View.Grid.VerticalSpacing = spacing;
            _activeDiagram.View.Grid.HorizontalSpacing = spacing;
        }

        private void onButtonHotPoint_Click(object sender, EventArgs e)
        {
            // Activates a new HotPoint tool on each click.
            _activeDiagram.Controller.ActivateTool(new HotPoint(_activeDiagram.Controller, 1));
        }

        private void diagram_KeyDown(object sender, KeyEventArgs e)
        {
            // L toggles whether the first selected node can be moved and turns its rotation off in
            // both states.
            if (e.KeyCode == Keys.L && _activeDiagram.Controller.SelectionList.Count > 0)
            {
                _activeDiagram.Controller.SelectionList[0].EditStyle.AllowMove =
                    !_activeDiagram.Controller.SelectionList[0].EditStyle.AllowMove;
                _activeDiagram.Controller.SelectionList[0].EditStyle.AllowRotate = false;
            }
            if (e.KeyCode == Keys.R)
            {
                if (_activeDiagram != null && _activeDiagram.Controller.SelectionList.Count > 0 &&
                    !_activeDiagram.Controller.TextEditor.IsEditing)
                {
                    foreach (var node in _activeDiagram.Controller.SelectionList)
                    {
                        // R turns every selected node by 45 degrees; eight presses make a full
                        // turn.
                        node.RotationAngle += 45;
                    }
                }
            }
            if (e.KeyCode == Keys.F)
            {
                if (_activeDiagram != null && _activeDiagram.Controller.SelectionList.Count > 0 &&
                    !_activeDiagram.Controller.TextEditor.IsEditing)
                {
                    // F mirrors horizontally, but only with something selected and no text being
                    // edited.
                    _activeDiagram.FlipHorizontal();
                }
            }
        }

        /// <summary>
        /// The four line-style handlers change the dash style only when exactly one node is
        /// selected in an enabled diagram.
        /// </summary>
        private void onButtonLineStyleSolid_ButtonClick(object sender, EventArgs e)
        {
            if (_activeDiagram != null && _activeDiagram.Model != null && _activeDiagram.Enabled)
            {
                if (_activeDiagram.View.SelectionList.Count == 1)
                {
                    _activeDiagram.View.SelectionList[0].LineStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                }
            }
        }

        private void onLineStyleDash_Click(object sender, EventArgs e)
        {
            if (_activeDiagram != null && _activeDiagram.Model != null && _activeDiagram.Enabled)
            {
                if (_activeDiagram.View.SelectionList.Count == 1)
                {
                    _activeDiagram.View.SelectionList[0].LineStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
            }
        }

        private void onLineStyleDashDot_Click(object sender, EventArgs e)
        {
            if (_activeDiagram != null && _activeDiagram.Model != null && _activeDiagram.Enabled)
            {
                if (_activeDiagram.View.SelectionList.Count == 1)
                {
                    _activeDiagram.View.SelectionList[0].LineStyle.DashStyle =
                        System.Drawing.Drawing2D.DashStyle.DashDot;
                }
            }
        }

        private void onLineStyleDot_Click(object sender, EventArgs e)
        {
            if (_activeDiagram != null && _activeDiagram.Model != null && _activeDiagram.Enabled)
            {
                if (_activeDiagram.View.SelectionList.Count == 1)
                {
                    _activeDiagram.View.SelectionList[0].LineStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                }
            }
        }

        /// <summary>
        /// Renames the symbol being edited; UpdatePalette then copies the new name into the palette
        /// and its list entry.
        /// </summary>
        private void onContextMenuEditorRename_Click(object sender, EventArgs e)
        {
            var newName = AskUserRenameNodeName(_activeDiagram.Model.Name);
            if (!string.IsNullOrEmpty(newName))
            {
                _activeDiagram.Model.Name = newName;
                UpdatePalette();
            }
        }


        /// <summary>
        /// Toggles the properties window: opens it when none exists, otherwise closes it, and the
        /// close handler clears the reference.
        /// </summary>
        private void onOpenPropertiesButton_Click(object sender, EventArgs e)
        {
            if (formProperties == null)
            {
                OpenPropertiesForm();
            }
            else
            {
                formProperties.Close();
            }
        }

        private void OpenPropertiesForm()
        {
            if (formProperties == null)
            {
                // The window is built for the diagram and starts on the first selected node, if
                // any.
                formProperties = new FormProperties(_activeDiagram);
                formProperties.FormClosed += formProperties_FormClosed;
                if (_activeDiagram != null && _activeDiagram.Model != null && _activeDiagram.View.SelectionList.Count > 0)
                {
                    formProperties.Symbol = _activeDiagram.View.SelectionList[0];
                }
                formProperties.Show(this);
            }
        }

        /// <summary>
        /// Disposing and nulling the window lets the next toggle build a fresh one; the button is
        /// unchecked to match.
        /// </summary>
        private void formProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            formProperties.Dispose();
            formProperties = null;
            this.ButtonProperties.Checked = false;
        }

        /// <summary>
        /// Palette index of the symbol loaded in the diagram; -1 means none.
        /// </summary>
        private int SelectednodeNo
        {
            get { return selectednodeNo; }
            set
            {
                selectednodeNo = value;
            }
        }

        private bool PaletteChanged
        {
            get { return paletteChanged; }
            set
            {
                paletteChanged = value;
            }
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout; the diagram and palette bar start hidden and disabled, and most
        /// toolbar buttons start disabled until EnableMenus runs. The model works in millimetres on
        /// a 100 by 100 document.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripLabelModel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelNodeSelected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelPorts = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._activeDiagram = new Syncfusion.Windows.Forms.Diagram.Controls.Diagram(this.components);
            this.model1 = new Syncfusion.Windows.Forms.Diagram.Model(this.components);
            this.paletteGroupBar = new Syncfusion.Windows.Forms.Diagram.Controls.PaletteGroupBar(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.ButtonNewPalette = new System.Windows.Forms.ToolStripButton();
            this.ButtonOpenFile = new System.Windows.Forms.ToolStripButton();
            this.ButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.ButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.ButtonCut = new System.Windows.Forms.ToolStripButton();
            this.ButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.ButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonAddSymbol = new System.Windows.Forms.ToolStripButton();
            this.ButtonDeleteSymbol = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonSelectTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonPanTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonLineTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonPolyLineTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonRectangleTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonEllipseTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonSemiCircleTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonCurveTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonPolygonTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonConnectionPort = new System.Windows.Forms.ToolStripButton();
            this.ButtonClearConnections = new System.Windows.Forms.ToolStripButton();
            this.ButtonArcTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonImageTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonTextTool = new System.Windows.Forms.ToolStripButton();
            this.ButtonGroup = new System.Windows.Forms.ToolStripButton();
            this.ButtonUngroup = new System.Windows.Forms.ToolStripButton();
            this.ButtonBringToFront = new System.Windows.Forms.ToolStripButton();
            this.ButtonSendBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.comboBoxZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonSnap = new System.Windows.Forms.ToolStripButton();
            this.ButtonGrid = new System.Windows.Forms.ToolStripDropDownButton();
            this.DropDownGrid = new System.Windows.Forms.ToolStripDropDown();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.ButtonLineStyleSolid = new System.Windows.Forms.ToolStripSplitButton();
            this.ButtonLineStyleDash = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonLineStyleDashDot = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonLineStyleDot = new System.Windows.Forms.ToolStripMenuItem();
            this.ButtonProperties = new System.Windows.Forms.ToolStripButton();
            this.openPaletteDialog = new System.Windows.Forms.OpenFileDialog();
            this.ContextMenuEditor = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.ContextMenuEditorRename = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ContextMenuEditorProperties = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.statusStrip.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._activeDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.model1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paletteGroupBar)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.DropDownGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.SparkleBlue;
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelModel,
            this.toolStripLabelNodeSelected,
            this.toolStripLabelPorts,
            this.toolStripStatusLabelSize});
            this.statusStrip.Location = new System.Drawing.Point(0, 551);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(937, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Tag = " ";
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripLabelModel
            // 
            this.toolStripLabelModel.Name = "toolStripLabelModel";
            this.toolStripLabelModel.Size = new System.Drawing.Size(10, 17);
            this.toolStripLabelModel.Text = " ";
            // 
            // toolStripLabelNodeSelected
            // 
            this.toolStripLabelNodeSelected.Name = "toolStripLabelNodeSelected";
            this.toolStripLabelNodeSelected.Size = new System.Drawing.Size(10, 17);
            this.toolStripLabelNodeSelected.Text = " ";
            // 
            // toolStripLabelPorts
            // 
            this.toolStripLabelPorts.Name = "toolStripLabelPorts";
            this.toolStripLabelPorts.Size = new System.Drawing.Size(10, 17);
            this.toolStripLabelPorts.Text = " ";
            // 
            // toolStripStatusLabelSize
            // 
            this.toolStripStatusLabelSize.Name = "toolStripStatusLabelSize";
            this.toolStripStatusLabelSize.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabelSize.Text = " ";
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.kryptonPanel);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(937, 526);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(937, 551);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this._activeDiagram);
            this.kryptonPanel.Controls.Add(this.paletteGroupBar);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(937, 526);
            this.kryptonPanel.TabIndex = 0;
            // 
            // _activeDiagram
            // 
            this._activeDiagram.Controller.PasteOffset = new System.Drawing.SizeF(10F, 10F);
            this._activeDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this._activeDiagram.Enabled = false;
            this._activeDiagram.EnableIntelliMouse = true;
            this._activeDiagram.HScroll = true;
            this._activeDiagram.LayoutManager = null;
            this._activeDiagram.Location = new System.Drawing.Point(182, 0);
            this._activeDiagram.Model = this.model1;
            this._activeDiagram.Name = "_activeDiagram";
            this._activeDiagram.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("_activeDiagram.ScrollVirtualBounds")));
            this._activeDiagram.ShowRulers = true;
            this._activeDiagram.Size = new System.Drawing.Size(755, 526);
            this._activeDiagram.SmartSizeBox = false;
            this._activeDiagram.TabIndex = 0;
            this._activeDiagram.Text = "654";
            this._activeDiagram.View.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this._activeDiagram.View.ClientRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this._activeDiagram.View.Controller = null;
            this._activeDiagram.View.Grid.Color = System.Drawing.Color.LightGray;
            this._activeDiagram.View.Grid.DashOffset = 0F;
            this._activeDiagram.View.Grid.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this._activeDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Point;
            this._activeDiagram.View.Grid.HorizontalSpacing = 1F;
            this._activeDiagram.View.Grid.InheritContainerMeasureUnits = false;
            this._activeDiagram.View.Grid.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this._activeDiagram.View.Grid.MinPixelSpacing = 1F;
            this._activeDiagram.View.Grid.VerticalSpacing = 1F;
            this._activeDiagram.View.MouseTrackingEnabled = true;
            this._activeDiagram.View.PageBorderStyle.ShowBorder = true;
            this._activeDiagram.View.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("_activeDiagram.View.ScrollVirtualBounds")));
            this._activeDiagram.Visible = false;
            this._activeDiagram.VScroll = true;
            this._activeDiagram.MouseEnter += new System.EventHandler(this.diagram_MouseEnter);
            this._activeDiagram.MouseLeave += new System.EventHandler(this.diagram_MouseLeave);
            this._activeDiagram.MouseClick += new System.Windows.Forms.MouseEventHandler(this.diagram_MouseClick);
            this._activeDiagram.MouseWheelZoom += new Syncfusion.Windows.Forms.MouseWheelZoomEventHandler(this.diagram_MouseWheelZoom);
            this._activeDiagram.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diagram_KeyDown);
            // 
            // model1
            // 
            this.model1.BackgroundStyle.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.Solid;
            this.model1.DocumentScale.DisplayName = "No Scale";
            this.model1.DocumentScale.DrawingScaleUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.DocumentScale.Height = 1F;
            this.model1.DocumentScale.ModelScaleUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.DocumentScale.Width = 1F;
            this.model1.DocumentSize.Height = 100F;
            this.model1.DocumentSize.HeightMeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.DocumentSize.Width = 100F;
            this.model1.DocumentSize.WidthMeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.LineBridgeSize = 1.770597E-36F;
            this.model1.LineStyle.DashPattern = null;
            this.model1.LineStyle.LineColor = System.Drawing.Color.Black;
            this.model1.LineStyle.LineWidth = 1.10662E-37F;
            this.model1.LineStyle.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.LineStyle.MiterLimit = 2.645833F;
            this.model1.LogicalSize = new System.Drawing.SizeF(100F, 100F);
            this.model1.MeasurementUnits = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.ShadowStyle.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.model1.ShadowStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.model1.ShadowStyle.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.MillimetersRendering;
            this.model1.ShadowStyle.OffsetX = 2.116667F;
            this.model1.ShadowStyle.OffsetY = 2.116667F;
            this.model1.SizeToContent = true;
            // 
            // paletteGroupBar
            // 
            this.paletteGroupBar.AllowDrop = true;
            this.paletteGroupBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.paletteGroupBar.EditMode = false;
            this.paletteGroupBar.IndexOnVisibleItems = true;
            this.paletteGroupBar.Location = new System.Drawing.Point(0, 0);
            this.paletteGroupBar.Name = "paletteGroupBar";
            this.paletteGroupBar.PopupClientSize = new System.Drawing.Size(0, 0);
            this.paletteGroupBar.Size = new System.Drawing.Size(182, 526);
            this.paletteGroupBar.TabIndex = 0;
            this.paletteGroupBar.Text = "paletteGroupBar";
            this.paletteGroupBar.Visible = false;
            // 
            // toolStrip
            // 
            this.toolStrip.AllowItemReorder = true;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonNewPalette,
            this.ButtonOpenFile,
            this.ButtonSave,
            this.toolStripSeparator,
            this.ButtonUndo,
            this.ButtonRedo,
            this.ButtonCut,
            this.ButtonCopy,
            this.ButtonPaste,
            this.toolStripSeparator1,
            this.ButtonAddSymbol,
            this.ButtonDeleteSymbol,
            this.toolStripSeparator14,
            this.ButtonSelectTool,
            this.ButtonPanTool,
            this.ButtonLineTool,
            this.ButtonPolyLineTool,
            this.ButtonRectangleTool,
            this.ButtonEllipseTool,
            this.ButtonSemiCircleTool,
            this.ButtonCurveTool,
            this.ButtonPolygonTool,
            this.ButtonConnectionPort,
            this.ButtonClearConnections,
            this.ButtonArcTool,
            this.ButtonImageTool,
            this.ButtonTextTool,
            this.ButtonGroup,
            this.ButtonUngroup,
            this.ButtonBringToFront,
            this.ButtonSendBack,
            this.toolStripSeparator2,
            this.comboBoxZoom,
            this.toolStripSeparator3,
            this.ButtonSnap,
            this.ButtonGrid,
            this.ButtonLineStyleSolid,
            this.ButtonProperties});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(937, 25);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 2;
            // 
            // ButtonNewPalette
            // 
            this.ButtonNewPalette.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonNewPalette.Image = ((System.Drawing.Image)(resources.GetObject("ButtonNewPalette.Image")));
            this.ButtonNewPalette.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonNewPalette.Name = "ButtonNewPalette";
            this.ButtonNewPalette.Size = new System.Drawing.Size(23, 22);
            this.ButtonNewPalette.Text = "&New";
            this.ButtonNewPalette.Click += new System.EventHandler(this.onButtonNewPalette_Click);
            // 
            // ButtonOpenFile
            // 
            this.ButtonOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("ButtonOpenFile.Image")));
            this.ButtonOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonOpenFile.Name = "ButtonOpenFile";
            this.ButtonOpenFile.Size = new System.Drawing.Size(23, 22);
            this.ButtonOpenFile.Text = "&Open";
            this.ButtonOpenFile.Click += new System.EventHandler(this.onButtonOpenFile_Click);
            // 
            // ButtonSave
            // 
            this.ButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonSave.Enabled = false;
            this.ButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSave.Image")));
            this.ButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(23, 22);
            this.ButtonSave.Text = "&Save";
            this.ButtonSave.Click += new System.EventHandler(this.onButtonSave_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonUndo
            // 
            this.ButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonUndo.Enabled = false;
            this.ButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUndo.Image")));
            this.ButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonUndo.Name = "ButtonUndo";
            this.ButtonUndo.Size = new System.Drawing.Size(23, 22);
            this.ButtonUndo.Text = "toolStripButton6";
            this.ButtonUndo.Click += new System.EventHandler(this.onButtonUndo_Click);
            // 
            // ButtonRedo
            // 
            this.ButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonRedo.Enabled = false;
            this.ButtonRedo.Image = ((System.Drawing.Image)(resources.GetObject("ButtonRedo.Image")));
            this.ButtonRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonRedo.Name = "ButtonRedo";
            this.ButtonRedo.Size = new System.Drawing.Size(23, 22);
            this.ButtonRedo.Text = "toolStripButton7";
            this.ButtonRedo.Click += new System.EventHandler(this.onButtonRedo_Click);
            // 
            // ButtonCut
            // 
            this.ButtonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonCut.Enabled = false;
            this.ButtonCut.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCut.Image")));
            this.ButtonCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonCut.Name = "ButtonCut";
            this.ButtonCut.Size = new System.Drawing.Size(23, 22);
            this.ButtonCut.Text = "C&ut";
            this.ButtonCut.Click += new System.EventHandler(this.onButtonCut_Click);
            // 
            // ButtonCopy
            // 
            this.ButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonCopy.Enabled = false;
            this.ButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCopy.Image")));
            this.ButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonCopy.Name = "ButtonCopy";
            this.ButtonCopy.Size = new System.Drawing.Size(23, 22);
            this.ButtonCopy.Text = "&Copy";
            this.ButtonCopy.Click += new System.EventHandler(this.onButtonCopy_Click);
            // 
            // ButtonPaste
            // 
            this.ButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonPaste.Enabled = false;
            this.ButtonPaste.Image = ((System.Drawing.Image)(resources.GetObject("ButtonPaste.Image")));
            this.ButtonPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonPaste.Name = "ButtonPaste";
            this.ButtonPaste.Size = new System.Drawing.Size(23, 22);
            this.ButtonPaste.Text = "&Paste";
            this.ButtonPaste.Click += new System.EventHandler(this.onButtonPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonAddSymbol
            // 
            this.ButtonAddSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonAddSymbol.Enabled = false;
            this.ButtonAddSymbol.Image = ((System.Drawing.Image)(resources.GetObject("ButtonAddSymbol.Image")));
            this.ButtonAddSymbol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonAddSymbol.Name = "ButtonAddSymbol";
            this.ButtonAddSymbol.Size = new System.Drawing.Size(23, 22);
            this.ButtonAddSymbol.Text = "toolStripButton1";
            this.ButtonAddSymbol.Click += new System.EventHandler(this.onButtonAddSymbol_Click);
            // 
            // ButtonDeleteSymbol
            // 
            this.ButtonDeleteSymbol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonDeleteSymbol.Enabled = false;
            this.ButtonDeleteSymbol.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDeleteSymbol.Image")));
            this.ButtonDeleteSymbol.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonDeleteSymbol.Name = "ButtonDeleteSymbol";
            this.ButtonDeleteSymbol.Size = new System.Drawing.Size(23, 22);
            this.ButtonDeleteSymbol.Text = "toolStripButton2";
            this.ButtonDeleteSymbol.Click += new System.EventHandler(this.onButtonDeleteSymbol_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonSelectTool
            // 
            this.ButtonSelectTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonSelectTool.Enabled = false;
            this.ButtonSelectTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSelectTool.Image")));
            this.ButtonSelectTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonSelectTool.Name = "ButtonSelectTool";
            this.ButtonSelectTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonSelectTool.Text = "toolStripButton2";
            this.ButtonSelectTool.Click += new System.EventHandler(this.onButtonToolSelect_Click);
            // 
            // ButtonPanTool
            // 
            this.ButtonPanTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonPanTool.Enabled = false;
            this.ButtonPanTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonPanTool.Image")));
            this.ButtonPanTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonPanTool.Name = "ButtonPanTool";
            this.ButtonPanTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonPanTool.Text = "toolStripButton1";
            this.ButtonPanTool.Click += new System.EventHandler(this.onButtonPanTool_Click);
            // 
            // ButtonLineTool
            // 
            this.ButtonLineTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonLineTool.Enabled = false;
            this.ButtonLineTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLineTool.Image")));
            this.ButtonLineTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonLineTool.Name = "ButtonLineTool";
            this.ButtonLineTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonLineTool.Text = "toolStripButton3";
            this.ButtonLineTool.Click += new System.EventHandler(this.onButtonLineTool_Click);
            // 
            // ButtonPolyLineTool
            // 
            this.ButtonPolyLineTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonPolyLineTool.Enabled = false;
            this.ButtonPolyLineTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonPolyLineTool.Image")));
            this.ButtonPolyLineTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonPolyLineTool.Name = "ButtonPolyLineTool";
            this.ButtonPolyLineTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonPolyLineTool.Text = "toolStripButton4";
            this.ButtonPolyLineTool.Click += new System.EventHandler(this.onButtonPolylinetool_Click);
            // 
            // ButtonRectangleTool
            // 
            this.ButtonRectangleTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonRectangleTool.Enabled = false;
            this.ButtonRectangleTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonRectangleTool.Image")));
            this.ButtonRectangleTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonRectangleTool.Name = "ButtonRectangleTool";
            this.ButtonRectangleTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonRectangleTool.Text = "toolStripButton5";
            this.ButtonRectangleTool.Click += new System.EventHandler(this.onButtonRectangle_Click);
            // 
            // ButtonEllipseTool
            // 
            this.ButtonEllipseTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonEllipseTool.Enabled = false;
            this.ButtonEllipseTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonEllipseTool.Image")));
            this.ButtonEllipseTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonEllipseTool.Name = "ButtonEllipseTool";
            this.ButtonEllipseTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonEllipseTool.Text = "toolStripButton8";
            this.ButtonEllipseTool.Click += new System.EventHandler(this.onButtonEllipseTool_Click);
            // 
            // ButtonSemiCircleTool
            // 
            this.ButtonSemiCircleTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonSemiCircleTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSemiCircleTool.Image")));
            this.ButtonSemiCircleTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonSemiCircleTool.Name = "ButtonSemiCircleTool";
            this.ButtonSemiCircleTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonSemiCircleTool.Click += new System.EventHandler(this.ButtonSemiCircle_Click);
            // 
            // ButtonCurveTool
            // 
            this.ButtonCurveTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonCurveTool.Enabled = false;
            this.ButtonCurveTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCurveTool.Image")));
            this.ButtonCurveTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonCurveTool.Name = "ButtonCurveTool";
            this.ButtonCurveTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonCurveTool.Text = "toolStripButton8";
            this.ButtonCurveTool.Click += new System.EventHandler(this.onButtonCurve_Click);
            // 
            // ButtonPolygonTool
            // 
            this.ButtonPolygonTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonPolygonTool.Enabled = false;
            this.ButtonPolygonTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonPolygonTool.Image")));
            this.ButtonPolygonTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonPolygonTool.Name = "ButtonPolygonTool";
            this.ButtonPolygonTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonPolygonTool.Text = "toolStripButton9";
            this.ButtonPolygonTool.Click += new System.EventHandler(this.onButtonPolygon_Click);
            // 
            // ButtonConnectionPort
            // 
            this.ButtonConnectionPort.CheckOnClick = true;
            this.ButtonConnectionPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonConnectionPort.Enabled = false;
            this.ButtonConnectionPort.Image = ((System.Drawing.Image)(resources.GetObject("ButtonConnectionPort.Image")));
            this.ButtonConnectionPort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonConnectionPort.Name = "ButtonConnectionPort";
            this.ButtonConnectionPort.Size = new System.Drawing.Size(23, 22);
            this.ButtonConnectionPort.Text = "toolStripButton6";
            // 
            // ButtonClearConnections
            // 
            this.ButtonClearConnections.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonClearConnections.Enabled = false;
            this.ButtonClearConnections.Image = ((System.Drawing.Image)(resources.GetObject("ButtonClearConnections.Image")));
            this.ButtonClearConnections.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonClearConnections.Name = "ButtonClearConnections";
            this.ButtonClearConnections.Size = new System.Drawing.Size(23, 22);
            this.ButtonClearConnections.Text = "toolStripButton5";
            this.ButtonClearConnections.Click += new System.EventHandler(this.onButtonClearConnections_Click);
            // 
            // ButtonArcTool
            // 
            this.ButtonArcTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonArcTool.Enabled = false;
            this.ButtonArcTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonArcTool.Image")));
            this.ButtonArcTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonArcTool.Name = "ButtonArcTool";
            this.ButtonArcTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonArcTool.Text = "toolStripButton9";
            this.ButtonArcTool.Click += new System.EventHandler(this.onButtonArc_Click);
            // 
            // ButtonImageTool
            // 
            this.ButtonImageTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonImageTool.Enabled = false;
            this.ButtonImageTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonImageTool.Image")));
            this.ButtonImageTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonImageTool.Name = "ButtonImageTool";
            this.ButtonImageTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonImageTool.Text = "toolStripButton9";
            this.ButtonImageTool.Click += new System.EventHandler(this.onButtonImage_Click);
            // 
            // ButtonTextTool
            // 
            this.ButtonTextTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonTextTool.Enabled = false;
            this.ButtonTextTool.Image = ((System.Drawing.Image)(resources.GetObject("ButtonTextTool.Image")));
            this.ButtonTextTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonTextTool.Name = "ButtonTextTool";
            this.ButtonTextTool.Size = new System.Drawing.Size(23, 22);
            this.ButtonTextTool.Text = "toolStripButton9";
            this.ButtonTextTool.Click += new System.EventHandler(this.onButtonText_Click);
            // 
            // ButtonGroup
            // 
            this.ButtonGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonGroup.Enabled = false;
            this.ButtonGroup.Image = ((System.Drawing.Image)(resources.GetObject("ButtonGroup.Image")));
            this.ButtonGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonGroup.Name = "ButtonGroup";
            this.ButtonGroup.Size = new System.Drawing.Size(23, 22);
            this.ButtonGroup.Text = "toolStripButton10";
            this.ButtonGroup.Click += new System.EventHandler(this.onButtonGroup_Click);
            // 
            // ButtonUngroup
            // 
            this.ButtonUngroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonUngroup.Enabled = false;
            this.ButtonUngroup.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUngroup.Image")));
            this.ButtonUngroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonUngroup.Name = "ButtonUngroup";
            this.ButtonUngroup.Size = new System.Drawing.Size(23, 22);
            this.ButtonUngroup.Text = "toolStripButton11";
            this.ButtonUngroup.Click += new System.EventHandler(this.onButtonUngroup_Click);
            // 
            // ButtonBringToFront
            // 
            this.ButtonBringToFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonBringToFront.Enabled = false;
            this.ButtonBringToFront.Image = ((System.Drawing.Image)(resources.GetObject("ButtonBringToFront.Image")));
            this.ButtonBringToFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonBringToFront.Name = "ButtonBringToFront";
            this.ButtonBringToFront.Size = new System.Drawing.Size(23, 22);
            this.ButtonBringToFront.Text = "toolStripButton11";
            this.ButtonBringToFront.Click += new System.EventHandler(this.onButtonBringToFront_Click);
            // 
            // ButtonSendBack
            // 
            this.ButtonSendBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonSendBack.Enabled = false;
            this.ButtonSendBack.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSendBack.Image")));
            this.ButtonSendBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonSendBack.Name = "ButtonSendBack";
            this.ButtonSendBack.Size = new System.Drawing.Size(23, 22);
            this.ButtonSendBack.Click += new System.EventHandler(this.onButtonSendBack_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // comboBoxZoom
            // 
            this.comboBoxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZoom.DropDownWidth = 75;
            this.comboBoxZoom.Enabled = false;
            this.comboBoxZoom.Items.AddRange(new object[] {
            "25%",
            "50%",
            "75%",
            "100%",
            "125%",
            "150%",
            "200%",
            "300%",
            "500%"});
            this.comboBoxZoom.Name = "comboBoxZoom";
            this.comboBoxZoom.Size = new System.Drawing.Size(75, 25);
            this.comboBoxZoom.SelectedIndexChanged += new System.EventHandler(this.onComboBoxZoom_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // ButtonSnap
            // 
            this.ButtonSnap.Checked = true;
            this.ButtonSnap.CheckOnClick = true;
            this.ButtonSnap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ButtonSnap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonSnap.Enabled = false;
            this.ButtonSnap.Image = ((System.Drawing.Image)(resources.GetObject("ButtonSnap.Image")));
            this.ButtonSnap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonSnap.Name = "ButtonSnap";
            this.ButtonSnap.Size = new System.Drawing.Size(23, 22);
            this.ButtonSnap.Tag = "ButtonSnap";
            this.ButtonSnap.Text = "ButtonSnap";
            this.ButtonSnap.Click += new System.EventHandler(this.onButtonSnap_Click);
            // 
            // ButtonGrid
            // 
            this.ButtonGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonGrid.DropDown = this.DropDownGrid;
            this.ButtonGrid.Enabled = false;
            this.ButtonGrid.Image = ((System.Drawing.Image)(resources.GetObject("ButtonGrid.Image")));
            this.ButtonGrid.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ButtonGrid.Name = "ButtonGrid";
            this.ButtonGrid.Size = new System.Drawing.Size(29, 22);
            this.ButtonGrid.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // DropDownGrid
            // 
            this.DropDownGrid.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.DropDownGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton11,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripButton9});
            this.DropDownGrid.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.DropDownGrid.Name = "toolStripDropDown1";
            this.DropDownGrid.OwnerItem = this.ButtonGrid;
            this.DropDownGrid.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.DropDownGrid.Size = new System.Drawing.Size(46, 184);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(38, 17);
            this.toolStripButton11.Text = "1 mm";
            this.toolStripButton11.Click += new System.EventHandler(this.onGridSpacing1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(38, 17);
            this.toolStripButton2.Text = "2 mm";
            this.toolStripButton2.Click += new System.EventHandler(this.onGridSpacing2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(38, 17);
            this.toolStripButton3.Text = "3 mm";
            this.toolStripButton3.Click += new System.EventHandler(this.onGridSpacing3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(38, 17);
            this.toolStripButton4.Text = "4 mm";
            this.toolStripButton4.Click += new System.EventHandler(this.onGridSpacing4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(38, 17);
            this.toolStripButton5.Text = "5 mm";
            this.toolStripButton5.Click += new System.EventHandler(this.onGridSpacing5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(44, 17);
            this.toolStripButton6.Text = "10 mm";
            this.toolStripButton6.Click += new System.EventHandler(this.onGridSpacing10_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(44, 17);
            this.toolStripButton7.Text = "15 mm";
            this.toolStripButton7.Click += new System.EventHandler(this.onGridSpacing15_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(44, 17);
            this.toolStripButton8.Text = "20 mm";
            this.toolStripButton8.Click += new System.EventHandler(this.onGridSpacing20_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(44, 17);
            this.toolStripButton9.Text = "25 mm";
            this.toolStripButton9.Click += new System.EventHandler(this.onGridSpacing25_Click);
            // 
            // ButtonLineStyleSolid
            // 
            this.ButtonLineStyleSolid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonLineStyleSolid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonLineStyleDash,
            this.ButtonLineStyleDashDot,
            this.ButtonLineStyleDot});
            this.ButtonLineStyleSolid.Enabled = false;
            this.ButtonLineStyleSolid.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLineStyleSolid.Image")));
            this.ButtonLineStyleSolid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ButtonLineStyleSolid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonLineStyleSolid.Name = "ButtonLineStyleSolid";
            this.ButtonLineStyleSolid.Size = new System.Drawing.Size(48, 22);
            this.ButtonLineStyleSolid.ButtonClick += new System.EventHandler(this.onButtonLineStyleSolid_ButtonClick);
            // 
            // ButtonLineStyleDash
            // 
            this.ButtonLineStyleDash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonLineStyleDash.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLineStyleDash.Image")));
            this.ButtonLineStyleDash.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ButtonLineStyleDash.Name = "ButtonLineStyleDash";
            this.ButtonLineStyleDash.Size = new System.Drawing.Size(103, 22);
            this.ButtonLineStyleDash.Text = "1";
            this.ButtonLineStyleDash.Click += new System.EventHandler(this.onLineStyleDash_Click);
            // 
            // ButtonLineStyleDashDot
            // 
            this.ButtonLineStyleDashDot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonLineStyleDashDot.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLineStyleDashDot.Image")));
            this.ButtonLineStyleDashDot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ButtonLineStyleDashDot.Name = "ButtonLineStyleDashDot";
            this.ButtonLineStyleDashDot.Size = new System.Drawing.Size(103, 22);
            this.ButtonLineStyleDashDot.Text = "2";
            this.ButtonLineStyleDashDot.Click += new System.EventHandler(this.onLineStyleDashDot_Click);
            // 
            // ButtonLineStyleDot
            // 
            this.ButtonLineStyleDot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonLineStyleDot.Image = ((System.Drawing.Image)(resources.GetObject("ButtonLineStyleDot.Image")));
            this.ButtonLineStyleDot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ButtonLineStyleDot.Name = "ButtonLineStyleDot";
            this.ButtonLineStyleDot.Size = new System.Drawing.Size(103, 22);
            this.ButtonLineStyleDot.Text = "3";
            this.ButtonLineStyleDot.Click += new System.EventHandler(this.onLineStyleDot_Click);
            // 
            // ButtonProperties
            // 
            this.ButtonProperties.CheckOnClick = true;
            this.ButtonProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonProperties.Enabled = false;
            this.ButtonProperties.Image = global::SymbolEditor.Properties.Resources.sort_down_green;
            this.ButtonProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonProperties.Name = "ButtonProperties";
            this.ButtonProperties.Size = new System.Drawing.Size(23, 22);
            this.ButtonProperties.Click += new System.EventHandler(this.onOpenPropertiesButton_Click);
            // 
            // openPaletteDialog
            // 
            this.openPaletteDialog.DefaultExt = "edp";
            this.openPaletteDialog.Filter = "Schematic2 Palette|*.edp|Visio Stencils|*.vss; *.vsx|Visio Drawings(Shapes only)|" +
                "*.vsd; *.vdx|All files|*.*";
            this.openPaletteDialog.RestoreDirectory = true;
            this.openPaletteDialog.Title = "Add SymbolPalette";
            // 
            // ContextMenuEditor
            // 
            this.ContextMenuEditor.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            this.ContextMenuEditor.Tag = "ContextMenuEditor";
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.ContextMenuEditorRename,
            this.ContextMenuEditorProperties});
            // 
            // ContextMenuEditorRename
            // 
            this.ContextMenuEditorRename.Tag = "ContextMenuEditorRename";
            this.ContextMenuEditorRename.Text = "rename";
            this.ContextMenuEditorRename.Click += new System.EventHandler(this.onContextMenuEditorRename_Click);
            // 
            // ContextMenuEditorProperties
            // 
            this.ContextMenuEditorProperties.Tag = "OpenPropertiesForm";
            this.ContextMenuEditorProperties.Text = "OpenPropertiesForm";
            this.ContextMenuEditorProperties.Click += new System.EventHandler(this.onOpenPropertiesButton_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 573);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.Text = "Symbol Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._activeDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.model1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paletteGroupBar)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.DropDownGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        /// <summary>
        /// Cursor shown over the diagram, set from the active tool.
        /// </summary>
        private Cursor diagramCursor = Cursors.Default;
        private MouseButtons pressedMouseButton;
        /// <summary>
        /// Starts at -1 so nothing is written back before a symbol is chosen or added.
        /// </summary>
        private int selectednodeNo = -1;
        /// <summary>
        /// Empty until a file is opened or a first save builds a path.
        /// </summary>
        private string filename = string.Empty;
        /// <summary>
        /// Null whenever the properties window is closed; onOpenPropertiesButton_Click relies on
        /// this to decide between opening and closing.
        /// </summary>
        private FormProperties formProperties;
        /// <summary>
        /// Set for a newly created palette and cleared when UpdatePalette writes a symbol;
        /// ClosePalette prompts while it is set.
        /// </summary>
        private bool paletteChanged;
        private IContainer components;
        private KryptonManager kryptonManager;
        private StatusStrip statusStrip;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip;
        private ToolStripButton ButtonNewPalette;
        private ToolStripButton ButtonOpenFile;
        private ToolStripButton ButtonSave;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton ButtonCut;
        private ToolStripButton ButtonCopy;
        private ToolStripButton ButtonPaste;
        private ToolStripSeparator toolStripSeparator1;
        private KryptonPanel kryptonPanel;
        private PaletteGroupBar paletteGroupBar;
        private ToolStripButton ButtonAddSymbol;
        private ToolStripButton ButtonDeleteSymbol;
        private Diagram _activeDiagram;
        private Model model1;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripComboBox comboBoxZoom;
        private ToolStripStatusLabel StatusLabel;
        private ToolStripButton ButtonPanTool;
        private ToolStripButton ButtonSelectTool;
        private ToolStripButton ButtonLineTool;
        private ToolStripButton ButtonPolyLineTool;
        private ToolStripButton ButtonRectangleTool;
        private OpenFileDialog openPaletteDialog;
        private ToolStripButton ButtonConnectionPort;
        private ToolStripButton ButtonUndo;
        private ToolStripButton ButtonRedo;
        private ToolStripButton ButtonEllipseTool;
        private ToolStripButton ButtonPolygonTool;
        private ToolStripButton ButtonCurveTool;
        private ToolStripButton ButtonArcTool;
        private ToolStripButton ButtonImageTool;
        private ToolStripButton ButtonTextTool;
        private ToolStripButton ButtonGroup;
        private ToolStripButton ButtonUngroup;
        private ToolStripButton ButtonClearConnections;
        private ToolStripStatusLabel toolStripLabelNodeSelected;
        private ToolStripStatusLabel toolStripLabelModel;
        private ToolStripStatusLabel toolStripLabelPorts;
        private ToolStripButton ButtonSnap;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripStatusLabel toolStripStatusLabelSize;
        private KryptonContextMenu ContextMenuEditor;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private ToolStripDropDownButton ButtonGrid;
        private ToolStripDropDown DropDownGrid;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripSplitButton ButtonLineStyleSolid;
        private ToolStripMenuItem ButtonLineStyleDash;
        private ToolStripMenuItem ButtonLineStyleDashDot;
        private ToolStripMenuItem ButtonLineStyleDot;
        private KryptonContextMenuItem ContextMenuEditorRename;
        private KryptonContextMenuItem ContextMenuEditorProperties;
        private ToolStripButton ButtonBringToFront;
        private ToolStripButton ButtonSendBack;
        private ToolStripButton ButtonSemiCircleTool;
        private ToolStripButton ButtonProperties;

        
        #endregion
    }
}
