/*
 * Drives the main editor window: the constructor loads translations, opens an empty diagram into
 * activeDiagram, loads palettes, fonts and tools, sets default line, shape and curve tools, and
 * opens a file passed at startup. Ribbon handlers then build a drawing tool from the current
 * NumLineWidth value and activate it on the controller of activeDiagram, usually with a cross
 * cursor. Each tool family keeps its last chosen tool in SelectedLineTool, SelectedCurveTool or
 * SelectedShapeTool, and the family's main button builds a fresh instance of that same type. Page
 * changes reset activeDiagram, and the colour and dash-style handlers change the current
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Cursors = System.Windows.Forms.Cursors;
using ZoomTool = Syncfusion.Windows.Forms.Diagram.ZoomTool;

namespace Schematic2 
{ 
    public partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Last dash style chosen from the line-style menu, which onButtonLineStyles_Click applies
        /// to a single selected item. It starts as Solid and changes only when a style is picked
        /// while exactly one item is selected.
        /// </summary>
        private DashStyle SelectedLineStyle = DashStyle.Solid;
        private int _newFileCounter = 0;
        private int scaletemp = 3;
        private System.ComponentModel.IContainer components = null;

        #region *** Constructor ***
        
        /// <summary>
        /// Startup order matters here: activeDiagram must be set by OpenEmptyDiagram before
        /// LoadFonts and the default tools run, because both read activeDiagram.Controller.
        /// </summary>
        public MainForm() 
        {
            InitializeComponent(); 

            // Wczytaj jezyki aplikacji
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
            // Each context menu is passed on its own, after the container-wide pass above, so
            // their item texts are handled too.
            Program.Lang.ReadKryptonContextMenu(ContextMenuRMB);
            Program.Lang.ReadKryptonContextMenu(ContextMenuShapes);
            Program.Lang.ReadKryptonContextMenu(ContextMenuLines);
            Program.Lang.ReadKryptonContextMenu(ContextMenuCurves);
            Program.Lang.ReadKryptonContextMenu(ContextMenuPage);
            Program.Lang.WczytajAutoDlaMenuPodrecznego(ContextMenuPalette, Name);
            TranslateSubMenu();

            // set window title
            SetMainWindowTitle();

            // check for new version
            About.About.CheckExistsNewWersion(About.About.Programs.ProgramArchitectPhotography, Application.ProductVersion, Program.Lang.WczytajJezyk(), new About.About.DelegateCallbackDetectNewVerision(UpdateProgram));
      
            // Activate main tab
            kryptonRibbon.SelectedTab = TabBasicElements;

            //Activate default tool on open
            activeDiagram = OpenEmptyDiagram();

            // Created as an empty palette-to-string map just before LoadDefaultPalettes is called.
            loadedPalettes = new Dictionary<SymbolPalette, string>();

            LoadDefaultPalettes();
            
            // load system fonts
            LoadFonts();

            // Load tools from factory to support multi tabs and docking 
            LoadTools();
           
            // Reload and activate tools selected by user
            UpdateToolsControl();
            // Default tools, so the Lines, Shapes and Curves buttons work before the user picks a
            // specific tool. The group buttons use only the stored tool's type and rebuild it on
            // the active diagram's controller, so these instances don't tie later use to the first
            // diagram.
            SelectedLineTool = new CustomLineTool(activeDiagram.Controller, (float) NumLineWidth.Value);
            SelectedShapeTool = new CustomRectangleTool(activeDiagram.Controller, (float)NumLineWidth.Value);
            SelectedCurveTool = new CustomCurveTool(activeDiagram.Controller, (float)NumLineWidth.Value);

            // create history palette group
            GroupPaletteHistory.Palette = new SymbolPalette("History");

            // if case of external file ...
            if (!String.IsNullOrEmpty(Program.Filename) && File.Exists(Program.Filename))
            {
                 // Runs last, after tools and palettes exist, and only when the startup path is
                 // non-empty and points to an existing file. Otherwise the empty diagram from
                 // above stays active.
                 OpenDiagramFromFile(Program.Filename);
            }
        }

        #endregion

        #region *** Events ***

        /// <summary>
        /// DoEvents processes pending window messages before FitDocument, so the first diagram is
        /// fitted and redrawn after the form has been shown and its queued work handled.
        /// </summary>
        private void onMainForm_Shown(object sender, EventArgs e)
        {
            ResumeLayout();
            ResumePaint();
            Activate();
            Application.DoEvents();
            activeDiagram.FitDocument();
            activeDiagram.UpdateView();
        }

        #endregion

        #region *** Fonts ***

        /// <summary>
        /// Fills the font list with the installed font families
        /// </summary>
        private void LoadFonts()
        {
            // Adds one entry per installed font family name, in the order FontFamily.Families
            // returns them.
            foreach (FontFamily font in FontFamily.Families)
            {
                ComboBoxFontFamilies.Items.Add(font.Name);
            }

            // The list starts on the text editor's current family of the active diagram, so the
            // text tool starts from that font.
            ComboBoxFontFamilies.SelectedItem = activeDiagram.Controller.TextEditor.FamilyName;
        }

        #endregion

        #region *** Tools ***
        
        /// <summary>
        /// The selected list item's string is used as the tool name passed to the controller.
        /// </summary>
        private void onListBoxTools_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null && ListBoxTools.SelectedItem != null)
            {
                activeDiagram.Controller.ActivateTool(ListBoxTools.SelectedItem.ToString());
            }            
        }

        #region *** Lines ***

        private void onButtonLines_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null && SelectedLineTool != null)
            {
                try
                {
                    // Uses the last chosen line tool's type and calls its constructor taking a
                    // controller and a float width. For example, if SelectedLineTool is a
                    // CustomRulerTool and NumLineWidth shows 2, a new CustomRulerTool(controller,
                    // 2f) is activated. A new instance picks up the current width and the
                    // controller of the diagram active now.
                    var ToolType = SelectedLineTool.GetType();
                    var NewSelectedLineTool = (Tool) Activator.CreateInstance(ToolType, new Object[] {activeDiagram.Controller, (float) NumLineWidth.Value});
                    activeDiagram.Controller.ActivateTool(NewSelectedLineTool);
                    SetDiagramCursor(Cursors.Cross);
                }
                catch (Exception ex)
                {
                    // If the instance can't be built, for example when the type lacks that
                    // constructor, no tool is activated and the error is only logged.
                    Logger.LogError(ex);
                }
            }
        }

        private void onButtonCustomLineTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Each specific line button stores its new tool in SelectedLineTool so the Lines
                // button later rebuilds the same type. The width is read once at click time, so a
                // later width change reaches drawing only when a button is clicked again.
                ChangeLinesToolButton(sender);
                SelectedLineTool = new CustomLineTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedLineTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonRuler_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLinesToolButton(sender);
                SelectedLineTool = new CustomRulerTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedLineTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomPolyLineTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLinesToolButton(sender);
                SelectedLineTool = new CustomPolyLineTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedLineTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomPointerTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLinesToolButton(sender);
                SelectedLineTool = new CustomPointerTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedLineTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonOrthogonalLine_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLinesToolButton(sender);
                SelectedLineTool = new CustomOrthogonalLineTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedLineTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomPencilTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLinesToolButton(sender);
                SelectedLineTool = new CustomPencilTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedLineTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        #endregion

        #region *** Curves ***

        /// <summary>
        /// Same rebuild pattern as the Lines button, but with the last chosen curve tool's type and
        /// the current width.
        /// </summary>
        private void onButtonCurves_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null && SelectedCurveTool != null)
            {
                try
                {
                    var ToolType = SelectedCurveTool.GetType();
                    var NewSelectedCurveTool = (Tool) Activator.CreateInstance(ToolType, new Object[] {activeDiagram.Controller, (float) NumLineWidth.Value});
                    activeDiagram.Controller.ActivateTool(NewSelectedCurveTool);
                    SetDiagramCursor(Cursors.Cross);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                }
            }
        }

        private void onButtonCustomCurveTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // The handler passed along with the sender belongs to the clicked curve button,
                // except for the semicircle button, which passes the arc handler.
                ChangeCurvesToolButton(sender, onButtonCustomCurveTool_Click);
                SelectedCurveTool = new CustomCurveTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedCurveTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomArcTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeCurvesToolButton(sender, onButtonCustomArcTool_Click);
                SelectedCurveTool = new CustomSplineTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedCurveTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomSemiCircle_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeCurvesToolButton(sender, onButtonCustomArcTool_Click);
                SelectedCurveTool = new CustomSemiCircleTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedCurveTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomBezierTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeCurvesToolButton(sender, onButtonCustomBezierTool_Click);
                SelectedCurveTool = new CustomBezierTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedCurveTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        #endregion

        #region *** Shapes ***

        /// <summary>
        /// Same rebuild pattern as the Lines button, using the stored shape tool type.
        /// </summary>
        private void onButtonShapes_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null && SelectedShapeTool != null)
            {
                try
                {
                    var ToolType = SelectedShapeTool.GetType();
                    var NewSelectedShapeTool = (Tool) Activator.CreateInstance(ToolType, new Object[] {activeDiagram.Controller, (float) NumLineWidth.Value});
                    activeDiagram.Controller.ActivateTool(NewSelectedShapeTool);
                    SetDiagramCursor(Cursors.Cross);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                }
            }
        }

        private void onButtonCustomRectangleTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Rectangle, rounded rectangle, ellipse and polygon all pass the rectangle handler
                // here. The closed-curve button passes its own handler.
                ChangeShapesToolButton(sender, onButtonCustomRectangleTool_Click);
                SelectedShapeTool = new CustomRectangleTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedShapeTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomRoundRectTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeShapesToolButton(sender, onButtonCustomRectangleTool_Click);
                SelectedShapeTool = new CustomRoundRectTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedShapeTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomEllipseTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeShapesToolButton(sender, onButtonCustomRectangleTool_Click);
                SelectedShapeTool = new CustomEllipseTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedShapeTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonCustomPolygonTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeShapesToolButton(sender, onButtonCustomRectangleTool_Click);
                SelectedShapeTool = new CustomPolygonTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedShapeTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        private void onButtonClosedCurveTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeShapesToolButton(sender, onButtonClosedCurveTool_Click);
                SelectedShapeTool = new CustomClosedCurveTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(SelectedShapeTool);
                SetDiagramCursor(Cursors.Cross);
            }
        }

        #endregion

        #region *** View ***

        /// <summary>
        /// Switching back to selection refreshes styles and view. The cursor is reset to Default
        /// even when no diagram is active.
        /// </summary>
        private void onButtonSelectTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Controller.ActivateTool("SelectTool");
                activeDiagram.UpdateStyles();
                activeDiagram.UpdateView();
            }
            SetDiagramCursor(Cursors.Default);
        }

        private void onButtonPanTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                 activeDiagram.Controller.ActivateTool("PanTool");
            }
        }

        private void onButtonZoomTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                 // The zoom tool is activated as a new instance on each click, not by name.
                 // ZoomTool here is the Syncfusion type, through the alias at the top.
                 activeDiagram.Controller.ActivateTool(new ZoomTool(activeDiagram.Controller));
            }
        }

        private void onButtonRotateTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                 activeDiagram.Controller.ActivateTool("RotateTool");
                 // Unlike the other tools, this sets the form's own cursor rather than going
                 // through SetDiagramCursor.
                 Cursor = Cursors.NoMove2D;
            }            
        }

        #endregion

        #region *** Connectors ***

        /// <summary>
        /// Connector tools are built fresh on each click and not stored in a field, so no group
        /// button rebuilds them.
        /// </summary>
        private void onButtonDirectedLine_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                var link = new CustomDirectedLineLinkTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(link);
                SetDiagramCursor(Cursors.Cross);
            }            
        }

        private void onButtonBitmapTool_Click(object sender, EventArgs e)
        {
           if (activeDiagram != null)
            {
                // The bitmap tool is given only the controller, without a line width.
                var bitmap = new CustomBitmapTool(activeDiagram.Controller);
                activeDiagram.Controller.ActivateTool(bitmap);
                SetDiagramCursor(Cursors.Cross);
            }   
        }

        private void onButtonTextTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // Alignment defaults to Near (left). Center is checked first, so if both Center
                // and Right are checked, Center wins.
                StringAlignment textJustify = StringAlignment.Near;

                if (ButtonTextJustifyCenter.Checked)
                    textJustify = StringAlignment.Center;
                else if(ButtonTextJustifyRight.Checked)
                    textJustify = StringAlignment.Far;

                // The font size is cast from decimal to int, which truncates: a value of 10.5
                // becomes 10. Font, style, alignment and colour are read once here, so later
                // changes apply only to a text tool activated afterwards.
                var text = new CustomTextTool(activeDiagram.Controller, ComboBoxFontFamilies.Text, (int)NumericUpDownFontSize.Value, ButtonTextBold.Checked, ButtonTextItalic.Checked, ButtonTextUnderlined.Checked, textJustify, ButtonTextColor.SelectedColor);
                activeDiagram.Controller.ActivateTool(text);
                SetDiagramCursor(Cursors.Cross);
            }
        }

      
        private void onButtonOrthogonalLineLinkTool_Click(object sender, EventArgs e)
        {
           if (activeDiagram != null)
            {
                 var link = new CustomOrthogonalLinkTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(link);
                SetDiagramCursor(Cursors.Cross);
            }            
        }

        private void onButtonCustomLineLinkTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                var link = new CustomLineLinkTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(link);
                SetDiagramCursor(Cursors.Cross);
            }            
        }

        private void onButtonPolylineLinkTool_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                var link = new CustomPolylineLinkTool(activeDiagram.Controller, (float) NumLineWidth.Value);
                activeDiagram.Controller.ActivateTool(link);
                SetDiagramCursor(Cursors.Cross);
            }            
        }
        

        #endregion

        #endregion
       
        #region *** Page ***

        /// <summary>
        /// Work runs only when SetActiveDiagram reports success. All page buttons are hidden first,
        /// then the first button spec of the new page is shown, so only the selected page shows it.
        /// Tool controls are then refreshed and a new synchronizer is run for the history group,
        /// palette bar and new diagram.
        /// </summary>
        private void onDiagramNavigator_SelectedPageChanged(object sender, EventArgs e)
        {
            if (SetActiveDiagram())
            {
                HidePageButtons();
                DiagramNavigator.SelectedPage.ButtonSpecs[0].Visible = true;
                UpdateToolsControl();

                new Schematic2.Classes.ClassActivePaletteSymbolSynchronizer(GroupPaletteHistory, paletteGroupBar, activeDiagram).Sync();

            }
        }

        private void onDiagramNavigator_CloseAction(object sender, CloseActionEventArgs e)
        {
            // Acts on the sender navigator's currently selected page.
            CloseNavigatorPage(((KryptonNavigator) sender).SelectedPage);
        }

        #endregion

        #region *** Tools toobar ***

        private void onButtonLineColor_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (activeDiagram != null)
            {
                // The colour change sits between BeginUpdate and EndUpdate so the model takes the
                // whole change as one batch. Update then repaints the control.
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionLineStyleColor(((KryptonColorButton) sender).SelectedColor);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Repeats the colour-changed handler, so clicking the button applies its current colour to
        /// a newly selected item without picking a new colour.
        /// </summary>
        private void onButtonLineColor_Click(Object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionLineStyleColor(((KryptonColorButton) sender).SelectedColor);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        private void onButtonLineStyles_Click(Object sender, EventArgs e)
        {
            // The stored style is applied only when exactly one item is selected. With none or
            // several selected, nothing changes.
            if (activeDiagram != null && activeDiagram.Model != null && activeDiagram.Enabled && activeDiagram.View.SelectionList.Count == 1)
            {
                activeDiagram.View.SelectionList[0].LineStyle.DashStyle = SelectedLineStyle;
            }
        }

        private void onContextMenuItemsLineStyleSolid_Click(Object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                // The menu button is updated even when no single item is selected, though
                // SelectedLineStyle then keeps its old value.
                ChangeLineStyleButton(sender, onContextMenuItemsLineStyleSolid_Click);

                if (activeDiagram.Model != null && activeDiagram.Enabled && activeDiagram.View.SelectionList.Count == 1)
                {
                    // The chained assignment sets the selected item's dash style and stores the
                    // same value for later use by the Line Styles button.
                    SelectedLineStyle = activeDiagram.View.SelectionList[0].LineStyle.DashStyle = DashStyle.Solid;
                }
            }
        }

        private void onContextMenuItemsLineStyleDot_Click(Object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLineStyleButton(sender, onContextMenuItemsLineStyleDot_Click);

                if (activeDiagram.Model != null && activeDiagram.Enabled && activeDiagram.View.SelectionList.Count == 1)
                {
                    SelectedLineStyle = activeDiagram.View.SelectionList[0].LineStyle.DashStyle = DashStyle.Dot;
                }
            }
        }

        private void onContextMenuItemsLineStyleDashDot_Click(Object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLineStyleButton(sender, onContextMenuItemsLineStyleDashDot_Click);

                if (activeDiagram.Model != null && activeDiagram.Enabled && activeDiagram.View.SelectionList.Count == 1)
                {
                    SelectedLineStyle = activeDiagram.View.SelectionList[0].LineStyle.DashStyle = DashStyle.DashDot;
                }
            }
        }

        private void ContextMenuItemsLineStyleDash_Click(Object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeLineStyleButton(sender, ContextMenuItemsLineStyleDash_Click);

                if (activeDiagram.Model != null && activeDiagram.Enabled && activeDiagram.View.SelectionList.Count == 1)
                {
                    SelectedLineStyle = activeDiagram.View.SelectionList[0].LineStyle.DashStyle = DashStyle.Dash;
                }
            }
        }

        #endregion

        #region *** Fill colors ***

        private void onButtonFillColor_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (activeDiagram != null)
            {
                // Same batched pattern as the line colour handlers, applied to the fill colour of
                // the selection.
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionFillColor(((KryptonColorButton) sender).SelectedColor);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Reapplies the button's current fill colour to the selection on a plain click.
        /// </summary>
        private void onButtonFillColor_Click(Object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionFillColor(((KryptonColorButton) sender).SelectedColor);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        private void onButtonFillForeColor_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                // Uses the fore colour of the fill rather than its main colour, inside the same
                // update bracket.
                ChangeSelectionFillForeColor(((KryptonColorButton) sender).SelectedColor);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        #endregion
   }
}
