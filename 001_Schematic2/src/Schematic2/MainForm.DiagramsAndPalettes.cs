/*
 * Manages the diagram tabs, the symbol palettes and the tool panels of the main window. Opening a
 * diagram creates a SchematicDiagram and hooks its view and model events to this form. Only then
 * is it wrapped in a navigator page and selected. Most handlers act on activeDiagram, the diagram
 * in the selected tab. When a palette symbol is dropped, the node-insert handler prepares the new
 * nodes, records the symbol in a history palette of up to five entries, and optionally scales and
 * multiplies the node. Palettes are loaded once from the default folder and then from the user
 * folder, capped by the number of group bar items.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Schematic2.Common.Classes;
using Schematic2.Forms;
using Schematic2.Classes;
using Schematic2.Properties;
using Syncfusion.Shared;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Windows.Forms.Tools;
using reg;
using RibbonAbout;

namespace Schematic2
{
    public partial class MainForm : KryptonForm
    {
        #region TranslateSubMenu

        /// <summary>
        /// Each menu item's Tag is used both as the lookup key and as the fallback text, read from
        /// the section named after this form, so every item listed here must have a non-null Tag.
        /// </summary>
        private void TranslateSubMenu()
        {
            // Helper
            KryptonContextMenuItem kit = MainMenuManual;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuHotkeys;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuRegistration;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuReportBug;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuUpdate;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuAbout;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuOptionsPalettes;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
            kit = MainMenuOptionsDiagramName;
            kit.Text = Program.Lang.ReadString(Name, kit.Tag.ToString(), kit.Tag.ToString());
        }

        #endregion

        #region Diagram functions
        /// <summary>
        /// Creates an untitled diagram named from NewFileCounter, shows it in a new selected tab,
        /// and returns it ready to edit.
        /// </summary>
        private SchematicDiagram OpenEmptyDiagram()
        {
            SchematicDiagram newDiagram = new SchematicDiagram();
            documentExplorer.AttachModel(newDiagram.Model);
            newDiagram.Model.Name = NewFileCounter;
            KryptonPage newPage = OpenNewPage(newDiagram);
            DiagramNavigator.Pages.Add(newPage);
            DiagramNavigator.SelectedPage = newPage;
            // The navigator outlives its diagrams, so the handler is taken off before it is added,
            // or each new diagram would add it once more.
            DiagramNavigator.KeyDown -= new KeyEventHandler(onMainForm_KeyDown);
            DiagramNavigator.KeyDown += new KeyEventHandler(onMainForm_KeyDown);

            // Events are attached after the page is added, so the fit and redraw below already run
            // with the handlers in place.
            AttachDiagramEvents(newDiagram);

            // Update view
            newDiagram.FitDocument();
            newDiagram.UpdateView();

            // Clear history from initial diagram properties
            newDiagram.Model.HistoryManager.ClearHistory();
            newDiagram.Model.Modified = false;
            return newDiagram;
        }

        /// <summary>
        /// Loads a diagram file into a new tab and returns it. If loading fails, the error is
        /// logged and shown, no tab is added, and null is returned.
        /// </summary>
        private SchematicDiagram OpenDiagram(string filename)
        {
            SchematicDiagram newDiagram = new SchematicDiagram();
            // Handlers are attached before loading, so events raised during LoadBinary already
            // reach this form's handlers.
            AttachDiagramEvents(newDiagram);
            
            // Load diagram
            Exception ex;
            newDiagram.LoadBinary(filename, out ex);
            
            if (ex == null)
            {
                documentExplorer.AttachModel(newDiagram.Model);
                newDiagram.Filename = filename;
                // The tab title and model name come from the file name with its folder and
                // extension removed.
                KryptonPage newPage = OpenNewPage(newDiagram);
                DiagramNavigator.Pages.Add(newPage);
                DiagramNavigator.SelectedPage = newPage;
                newDiagram.Model.Name = Path.GetFileNameWithoutExtension(filename);
                return newDiagram;
            }
            Logger.LogAndDisplayError(ex);
            return null;
        }

        /// <summary>
        /// Connects one diagram's view, model and mouse events to this form. It is called once per
        /// new diagram, so a diagram is never hooked twice.
        /// </summary>
        private void AttachDiagramEvents(SchematicDiagram newDiagram)
        {
            newDiagram.EventSink.MagnificationChanged += new ViewMagnificationEventHandler(onViewMagnificationChanged);
            newDiagram.EventSink.NodeSelected += new NodeSelectedEventHandler(onNodeSelected);
            newDiagram.Model.EventSink.RotationChanged += new RotationChangedEventHandler(onEventSink_RotationChanged);
            newDiagram.Model.EventSink.SizeChanged += new SizeChangedEventHandler(onNodeSizeChanged);
            newDiagram.Model.EventSink.SizeChanging += new SizeChangingEventHandler(onNodeSizeChanging);
            newDiagram.Model.EventSink.PropertyChanged += new PropertyChangedEventHandler(onNodePropertyChanged);
            newDiagram.Model.EventSink.NodeCollectionChanged += new CollectionExEventHandler(onNodeCollectionChanged);
            newDiagram.MouseClick += new MouseEventHandler(onDiagram_MouseClick);
            newDiagram.DragDrop += new DragEventHandler(onDiagram_DragDrop);
            newDiagram.MouseWheelZoom += new MouseWheelZoomEventHandler(onMouseWheelZoom);
        }


        /// <summary>
        /// Resizes a node so that its longer side becomes size millimetres and the shorter side
        /// keeps the aspect ratio. For example, a 40×20 node with size 10 becomes
        /// ToPixel(10)×ToPixel(5), and a 20×40 node becomes ToPixel(5)×ToPixel(10). Anything that
        /// is not a Node is ignored.
        /// </summary>
        private void ScaleNode(Object obj, int size)
        {
            if (obj != null && obj is Node)
            {
                var node = (Node)obj;
                if (node.Size.Width > node.Size.Height)
                {
                    float height = node.Size.Height;
                    float width = node.Size.Width;
                    node.Size = new SizeF(ToPixel(size), ToPixel(size * (height / width)));
                }
                else
                {
                    // Here width holds the node's height and height holds its width, so the ratio
                    // is the node's width over its height, which is applied to the new width.
                    float width = node.Size.Height;
                    float height = node.Size.Width;
                    node.Size = new SizeF(ToPixel(size * (height / width)), ToPixel(size));
                }
            }
        }

        /// <summary>
        /// Scales a node uniformly by the factor x. A factor below 1 also checks the second radio
        /// button and sets both grid spacings to 2.5 before scaling.
        /// </summary>
        private void ScaleNodeByX(Object nodeObj, float x)
        {
            if (nodeObj != null &&
                nodeObj is Node)
            {
                if (x < 1)
                {
                    kryptonContextMenuRadioButton2.Checked = true;
                    activeDiagram.View.Grid.VerticalSpacing = 2.5f;
                    activeDiagram.View.Grid.HorizontalSpacing = 2.5f;
                }

                var node = nodeObj as Node;
                node.Scale(x, x);
            }
        }

        /// <summary>
        /// Converts millimetres to pixels using the library's unit converter.
        /// </summary>
        private float ToPixel(float x)
        {
            return MeasureUnitsConverter.Convert(x, MeasureUnits.Mm, MeasureUnits.Pixel);
        }

        /// <summary>
        /// Runs when nodes are added to or removed from the active model. It only acts on inserts,
        /// and for them it tags the new nodes, sets their defaults, adds the palette symbol to the
        /// history, and, when the palette tool placed them, scales and duplicates them.
        /// </summary>
        private void onNodeCollectionChanged(CollectionExEventArgs evtArgs)
        {
            // BeginUpdate and EndUpdate group all the changes below into one redraw.
            activeDiagram.BeginUpdate();

            // Avoid Infinite Loop
            activeDiagram.Model.EventSink.NodeCollectionChanged -= new CollectionExEventHandler(onNodeCollectionChanged);

            // While this handler is detached, inserts caused by the pastes below are not processed
            // here, so pasted copies do not get the tag, default and history steps again.
            if (evtArgs.ChangeType == CollectionExChangeType.Insert)
            {
                //adding symbol to history palette
                AddToHistoryPalette();
                AddNodeTag(evtArgs);
                SetNodeDefaultProperties(evtArgs);
                
                // Scaling and duplication apply only to symbols placed by the palette tool, not to
                // nodes inserted in other ways.
                if (activeDiagram.Controller.ActiveTool is PaletteSymbolTool)
                {
                    if (CheckBoxScaleElements.Checked)
                        ScaleNodeByX(evtArgs.Element, (float)numScale.Value);

                    // The loop starts at 1 because the placed node is already the first copy. For
                    // example, a symbolsCount of 3 gives two copy and paste rounds, three symbols
                    // in all. Each round copies whatever is currently selected.
                    for (int i = 1; i < symbolsCount.Value; i++)
                    {
                        if (activeDiagram.Controller.CanCopy)
                            activeDiagram.Controller.Copy();
                        if (activeDiagram.Controller.CanPaste)
                            activeDiagram.Controller.Paste();
                    }
                }
            }

            // Enable events again
            activeDiagram.Model.EventSink.NodeCollectionChanged += new CollectionExEventHandler(onNodeCollectionChanged);

            activeDiagram.EndUpdate();
            activeDiagram.Update();
        }

        /// <summary>
        /// Moves the palette symbol selected in the group bar to the front of the history palette
        /// if it is not already there, then trims the history to five entries.
        /// </summary>
        private void AddToHistoryPalette()
        {
            if (paletteGroupBar.SelectedNode != null)
            {
                if (!GroupPaletteHistory.Palette.Nodes.Contains(paletteGroupBar.SelectedNode))
                {
                    // NodeSelected is detached while inserting and deselecting, so these selection
                    // changes do not reach onPaletteHistory_NodeSelected.
                    GroupPaletteHistory.NodeSelected -= new NodeEventHandler(onPaletteHistory_NodeSelected);
                    GroupPaletteHistory.Palette.InsertChild(paletteGroupBar.SelectedNode, 0);
                    // Five entries plus the new one makes six, so the entry at index 5, the
                    // oldest, is removed and five remain.
                    if (GroupPaletteHistory.Palette.Nodes.Count >= 6)
                    {
                        // Remove last item
                        GroupPaletteHistory.Palette.RemoveChild(GroupPaletteHistory.Palette.Nodes[5]);
                    }
                    GroupPaletteHistory.SelectedItem = -1; // Deselect
                    GroupPaletteHistory.NodeSelected += new NodeEventHandler(onPaletteHistory_NodeSelected);
                }
            }
            GroupPaletteHistory.Palette.UpdateIcons();
            GroupPaletteHistory.Update();
        }

        /// <summary>
        /// Sets defaults on every inserted node that is not on the first layer: the central-port
        /// setting from the application settings, the measurement point for groups, and a locked
        /// aspect ratio when a group is resized.
        /// </summary>
        private void SetNodeDefaultProperties(CollectionExEventArgs evtArgs)
        {
            foreach (var element in evtArgs.Elements)
            {
                if (element is Node && !NodeIsTableOrBorder(element))
                {
                    Node node = (Node)element;
                    node.EnableCentralPort = Schematic2.Classes.Settings.EnableCentralPort;

                    SetDefaultMeasurementPointValue(node);

                    if (node is Group)
                    {
                        node.EditStyle.AspectRatio = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gives every inserted node that is not on the first layer a NodeTag, unless it already
        /// has a Tag. An existing Tag of another type is left unchanged.
        /// </summary>
        private void AddNodeTag(CollectionExEventArgs evtArgs)
        {
            foreach (var element in evtArgs.Elements)
                if (element is Node && !NodeIsTableOrBorder(element))
                {
                    var node = (Node)element;
                    if (node.Tag == null)
                        node.Tag = new Schematic2.Common.Classes.NodeTag();
                }
        }

        /// <summary>
        /// Returns true only when the node belongs to the model's first layer. It returns false for
        /// null, for non-nodes, and when the model has no layers.
        /// </summary>
        private bool NodeIsTableOrBorder(object obj)
        {
            if (obj != null && obj is Node &&
                activeDiagram.Model.Layers.Count > 0)
            {
                var node = (Node)obj;

                if (node.Layers.Contains(activeDiagram.Model.Layers[0]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only for groups: creates a NodeTag if there is none, copies the node's name into its
        /// MeasurementPoint, and returns that name. It returns an empty string for other nodes or
        /// when the Tag is not a NodeTag.
        /// </summary>
        private static string SetDefaultMeasurementPointValue(Node node)
        {
            string result = string.Empty;
            if (node != null && node is Syncfusion.Windows.Forms.Diagram.Group)
            {
                if (node.Tag == null)
                    node.Tag = new Schematic2.Common.Classes.NodeTag();
                var tag = node.Tag as NodeTag;
                if (tag != null)
                {
                    tag.MeasurementPoint = node.Name;
                    result = tag.MeasurementPoint;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a tab that hosts the diagram control, titled with the model name. The tab carries
        /// a hidden context button bound to ContextMenuPage.
        /// </summary>
        private KryptonPage OpenNewPage(SchematicDiagram newDiagram)
        {
            var newPage = new KryptonPage();
            ButtonSpecAny pageButtonSpec = new ButtonSpecAny();
            pageButtonSpec.Visible = false;
            pageButtonSpec.Type = PaletteButtonSpecStyle.Context;
            pageButtonSpec.Style = PaletteButtonStyle.NavigatorMini;
            pageButtonSpec.KryptonContextMenu = ContextMenuPage;
            newPage.ButtonSpecs.Add(pageButtonSpec);
            newPage.Text = newDiagram.Model.Name;
            newPage.Controls.Add(newDiagram);
            return newPage;
        }

        /// <summary>
        /// A change to any property named Name, on a node or on the model, retitles the tab from
        /// the model name.
        /// </summary>
        private void onNodePropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            if (evtArgs.PropertyName == "Name")
            {
                UpdateNavigatorTabText();
            }
        }

        /// <summary>
        /// This writes to the selected page and reads activeDiagram, so it assumes the changed
        /// diagram is the one in the selected tab.
        /// </summary>
        private void UpdateNavigatorTabText()
        {
            DiagramNavigator.SelectedPage.Text = activeDiagram.Model.Name;
        }
        
        /// <summary>
        /// The first selected node is passed on only when SingleTextBoxSelected reports that a
        /// single text box is selected.
        /// </summary>
        private void onNodeSelected(NodeSelectedEventArgs evtArgs)
        {
            if (SingleTextBoxSelected())
                UpdateTextBoxControls(activeDiagram.Controller.SelectionList[0]);
        }

        /// <summary>
        /// After a rotation, the first label of a group or path node is repositioned, but only if
        /// that label uses a custom position. Other labels are left to the library.
        /// </summary>
        private void onEventSink_RotationChanged(RotationChangedEventArgs evtArgs)
        {
            if (evtArgs.NodeAffected != null)
            {
                Syncfusion.Windows.Forms.Diagram.Label label = null;
                if (evtArgs.NodeAffected is Group && ((Group)evtArgs.NodeAffected).Labels.Count > 0)
                    label = ((Group)evtArgs.NodeAffected).Labels[0];
                else if (evtArgs.NodeAffected is PathNode && ((PathNode)evtArgs.NodeAffected).Labels.Count > 0)
                    label = ((PathNode)evtArgs.NodeAffected).Labels[0];
                if (label != null && label.Position == Syncfusion.Windows.Forms.Diagram.Position.Custom)
                {
                    RepositionNodeLabel(label, evtArgs.NodeAffected);
                }
            }
        }

        /// <summary>
        /// Centres the label horizontally and places it 20 beyond the node's height. For example, a
        /// 100×40 node gets OffsetX 50 and OffsetY 60. AdjustRotateAngle is turned on as well.
        /// </summary>
        private void RepositionNodeLabel(Syncfusion.Windows.Forms.Diagram.Label label, Node node)
        {
            // Refresh label position summing node height with number set to node size correction
            label.OffsetX = node.Size.Width / 2;
            label.OffsetY = node.Size.Height + 20f;
            label.AdjustRotateAngle = true;
        }

        /// <summary>
        /// Applies the same label repositioning after a resize, so custom labels follow the node's
        /// new size.
        /// </summary>
        private void onNodeSizeChanged(SizeChangedEventArgs evtArgs)
        {
            if (evtArgs.NodeAffected != null)
            {
                Syncfusion.Windows.Forms.Diagram.Label label = null;
                if (evtArgs.NodeAffected is Group && ((Group)evtArgs.NodeAffected).Labels.Count > 0)
                    label = ((Group)evtArgs.NodeAffected).Labels[0];
                else if (evtArgs.NodeAffected is PathNode && ((PathNode)evtArgs.NodeAffected).Labels.Count > 0)
                    label = ((PathNode)evtArgs.NodeAffected).Labels[0];
                if (label != null && label.Position == Syncfusion.Windows.Forms.Diagram.Position.Custom)
                {
                    RepositionNodeLabel(label, evtArgs.NodeAffected);
                }
            }
        }

        private void EventSink_PropertyChanging()
        {
        }

        /// <summary>
        /// Applies the same repositioning while a resize is still in progress, so the label keeps
        /// up during the drag.
        /// </summary>
        private void onNodeSizeChanging(SizeChangingEventArgs evtArgs)
        {
            if (evtArgs.NodeAffected != null)
            {
                Syncfusion.Windows.Forms.Diagram.Label label = null;
                if (evtArgs.NodeAffected is Group && ((Group)evtArgs.NodeAffected).Labels.Count > 0)
                    label = ((Group)evtArgs.NodeAffected).Labels[0];
                else if (evtArgs.NodeAffected is PathNode && ((PathNode)evtArgs.NodeAffected).Labels.Count > 0)
                    label = ((PathNode)evtArgs.NodeAffected).Labels[0];
                if (label != null && label.Position == Syncfusion.Windows.Forms.Diagram.Position.Custom)
                {
                    RepositionNodeLabel(label, evtArgs.NodeAffected);
                }
            }
        }

        /// <summary>
        /// Clamps the value from SetZoomSliderValue, cut to an integer, to the slider's range
        /// before assigning it. The slider therefore never receives an out-of-range value, and a
        /// value above Maximum is shown as Maximum.
        /// </summary>
        private void onViewMagnificationChanged(ViewMagnificationEventArgs evtArgs)
        {
            var magnification = SetZoomSliderValue(evtArgs.NewMagnification);
            int zoomIntFactor = (int)magnification;
            if (zoomIntFactor > ZoomSlider.Maximum)
                ZoomSlider.Value = ZoomSlider.Maximum;
            else if (zoomIntFactor < ZoomSlider.Minimum)
                ZoomSlider.Value = ZoomSlider.Minimum;
            else ZoomSlider.Value = zoomIntFactor;
        }


        /// <summary>
        /// A positive wheel delta zooms in. Zero or a negative delta zooms out.
        /// </summary>
        private void onMouseWheelZoom(object sender, MouseWheelZoomEventArgs e)
        {
            if (activeDiagram != null)
            {
                if (e.Delta > 0)
                    ZoomIn();
                else ZoomOut();
            }
        }

        /// <summary>
        /// Adds 25 to the magnification. No upper limit is applied here.
        /// </summary>
        private void ZoomIn()
        {
            if (activeDiagram != null)
                activeDiagram.View.Magnification += 25;
        }

        /// <summary>
        /// Subtracts 25 only while the magnification is above 35. For example, 60 goes to 35 and
        /// then stops, and 50 goes to 25 and then stops.
        /// </summary>
        private void ZoomOut()
        {
            if (activeDiagram != null)
            {
                if (activeDiagram.View.Magnification > 35)
                    activeDiagram.View.Magnification -= 25;
            }
        }
        #endregion

        #region Loading Symbols and Palettes methods
        /// <summary>
        /// Rebuilds the palette list from scratch. The default folder is read first, so default
        /// palettes take the group bar slots before user palettes when the item limit is reached.
        /// An exception from either folder, such as a missing directory, is logged and shown, and
        /// the remaining steps are skipped.
        /// </summary>
        private void LoadDefaultPalettes()
        {
            try
            {
                loadedPalettes.Clear();
                ClearPaletteGroupBar();

                // Read default palettes
                LoadAllPalettesFromPath(Program.DefaultPalettesCatalog);

                // Read user custom palettes
                LoadAllPalettesFromPath(Program.UserPalettesCatalog);

                DeselectPaletteNode();
            }
            catch (Exception ex)
            {
                Logger.LogAndDisplayError(ex);
            }
        }

        /// <summary>
        /// Loads a Symbols Pallet to the Palette Group Bar
        /// </summary>
        private void LoadAllPalettesFromPath(string path)
        {
            // Each file that passes ShouldLoadPalette is loaded into the group bar and recorded in
            // loadedPalettes with its path. A file that fails to load is only logged, and the loop
            // moves on to the next file. Every other file is added to the ignored list once, so the
            // options dialog shows a palette over the limit unticked; a missing list is left alone.
            string[] files = Directory.GetFiles(path);
            foreach (string file in files)
                if (ShouldLoadPalette(file))
                {
                    // The splash screen shows the name of each palette as it is being loaded.
                    SplashForm.SetProgressLabel(Path.GetFileNameWithoutExtension(file));
                    PaletteGroupView groupPalette = null;
                    try
                    {
                        groupPalette = paletteGroupBar.LoadPalette(file);
                        if (groupPalette != null)
                        {
                            loadedPalettes.Add(groupPalette.Palette, file);
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.LogError(exception);
                    }
                }
                else if (Schematic2.Properties.Settings.Default.IgnoredPalettes != null && !Schematic2.Properties.Settings.Default.IgnoredPalettes.Contains(Path.GetFileName(file)))
                    Schematic2.Properties.Settings.Default.IgnoredPalettes.Add(Path.GetFileName(file));
        }

        /// <summary>
        /// A SelectedItem of -1 means no group is selected, and then nothing is deselected.
        /// </summary>
        private void DeselectPaletteNode()
        {
            if (paletteGroupBar.SelectedItem > -1)
                ((PaletteGroupView)paletteGroupBar.GroupBarItems[paletteGroupBar.SelectedItem].Client).SelectNode(null);
        }

        /// <summary>
        /// Sets the cursor on whichever tool is active at the time of the call.
        /// </summary>
        private void SetDiagramCursor(Cursor cursor)
        {
            // Set Cursor using a more robust method to ensure it is set properly
            activeDiagram.Controller.ActiveTool.ActionCursor = cursor;
        }

        private Cursor GetDiagramCursor()
        {
            return activeDiagram.Controller.ActiveTool.ActionCursor;
        }

        /// <summary>
        /// Creates and registers a palette tool that places the given node on the active diagram,
        /// then makes it the active tool. SingleActionTool is set to false, so the tool is not a
        /// single-action tool.
        /// </summary>
        private void ActivatePaletteNodeTool(Node node)
        {
            PaletteSymbolTool tool = new PaletteSymbolTool(activeDiagram.Controller, "PaletteSymbolTool", node, activeDiagram);
            tool.SingleActionTool = false;
            activeDiagram.Controller.RegisterTool(tool);
            activeDiagram.Controller.ActivateTool(tool);
            // The cursor is set after activation because SetDiagramCursor writes to the
            // controller's current active tool.
            SetDiagramCursor(Cursors.Cross);
        }

        /// <summary>
        /// The count is read once because removing items shrinks the collection. Removing index 0
        /// count times empties it.
        /// </summary>
        private void ClearPaletteGroupBar()
        {
            int count = paletteGroupBar.GroupBarItems.Count;

            for (int i = 0; i < count; i++)
            {
                paletteGroupBar.GroupBarItems.RemoveAt(0);
            }
        }

        /// <summary>
        /// Accepts a file only if its name ends with .edp, it is not in IgnoredPalettes, and the
        /// group bar holds fewer than 15 items. For example, with 15 items already loaded every
        /// further file is rejected. The extension check is case-sensitive.
        /// </summary>
        private bool ShouldLoadPalette(string file)
        {
            bool shouldLoad = false;
            bool isIgnored = false;
            bool maxPalettesReached = false;

            shouldLoad = file.EndsWith(".edp");
            if (Schematic2.Properties.Settings.Default.IgnoredPalettes != null)
            {
                isIgnored = Schematic2.Properties.Settings.Default.IgnoredPalettes.Contains(Path.GetFileName(file));
            }

            maxPalettesReached = paletteGroupBar.GroupBarItems.Count > 14;

            return shouldLoad && !isIgnored && !maxPalettesReached;
        }
        #endregion

        #region Tools functions
        /// <summary>
        /// Update tools
        /// </summary>
        private void UpdateToolsControl()
        {
            // When a new model object is established link the tools components to the new Diagram
            if (activeDiagram != null && activeDiagram.Model != null)
            {
                overviewControl.Diagram = activeDiagram;
                propertyEditor.Diagram = activeDiagram;
            }
        }

        /// <summary>
        /// Adds the name of each controller tool to the list box, in the order GetAllTools returns
        /// them, after any items already in the list.
        /// </summary>
        private void LoadTools()
        {
            var tools = activeDiagram.Controller.GetAllTools();
            foreach (Tool t in tools)
            {
                ListBoxTools.Items.Add(t.Name);
            }
        }
        #endregion
    }
}
