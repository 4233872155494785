/*
 * Handles the main window's ribbon, context menu and page commands for the active diagram. These
 * include right-click tool cancelling, rotation, page title drawing, text formatting, locking,
 * palette reloads, renaming, registration, opening the manual and closing. Most methods act on the
 * shared activeDiagram field, so callers must make sure it is set. Changes to the model are
 * wrapped in BeginUpdate/EndUpdate and followed by Update or Refresh, so the view redraws once per
 * command. Ribbon button states are copied from a selected text node into the controls. The
 * Change* methods then push the controls' values back into the diagram's text editor.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Data; 
using System.Diagnostics; 
using System.Drawing; 
using System.Drawing.Drawing2D; 
using System.Windows.Forms; 
using Schematic2.Classes; 
using Schematic2.Common.Classes; 
using Syncfusion.Windows.Forms.Diagram; 
using Syncfusion.Windows.Forms.Diagram.Controls; 
using Syncfusion.Windows.Forms.Printing; 
using Syncfusion.Windows.Forms.Tools; 
using Syncfusion.XPS; 
namespace Schematic2 
{ 
    public partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm 
    { 
        /// <summary>
        /// A right click cancels any palette choice and resets the cursor. If a drawing tool other
        /// than the selection tool is active, the click switches back to the selection tool and
        /// clears the selection, so the current drawing action ends. Only when the selection tool
        /// is already active and something is selected does the context menu appear.
        /// </summary>
        private void onDiagramNavigatorMouseClick(MouseEventArgs e) 
        { 
            if (e.Button == MouseButtons.Right) 
            { 
                DeselectPaletteNode(); 
                GroupPaletteHistory.SelectNode(null); 
                SetDiagramCursor(Cursors.Default); 
 
                if (!(activeDiagram.Controller.ActiveTool is SelectTool)) 
                { 
                    activeDiagram.Controller.DeactivateTool(activeDiagram.Controller.ActiveTool); 
                    activeDiagram.Controller.ActivateTool("SelectTool"); 
                    DeselectPaletteNode(); 
                    GroupPaletteHistory.SelectNode(null); 
                    activeDiagram.Controller.SelectionList.Clear(); 
                } 
                else 
                { 
                    if (activeDiagram.Controller.SelectionList.Count > 0) 
                    { 
                        ContextMenuRMB.Show(this); 
                    } 
                } 
 
                activeDiagram.Refresh(); 
            } 
        } 
 
        private void SetGridStep(Decimal step) 
        { 
            activeDiagram.View.Grid.VerticalSpacing = (float)step; 
            activeDiagram.View.Grid.HorizontalSpacing = (float)step; 
        } 

        /// <summary>
        /// Only the exact strings "Left", "Right", "FlipVertically" and "FlipHorisontally" do
        /// anything, and callers must pass that spelling. Any other value only refreshes the view.
        /// Left is a rotation of -90 degrees and Right one of +90.
        /// </summary>
        private void RotateNode(string direction) 
        { 
            switch (direction) 
            { 
                case "Left": 
                    activeDiagram.Rotate(-90); 
                    break; 
 
                case "Right": 
                    activeDiagram.Rotate(90); 
                    break; 
 
                case "FlipVertically": 
                    activeDiagram.FlipVertical(); 
                    break; 
 
                case "FlipHorisontally": 
                    activeDiagram.FlipHorizontal(); 
                    break; 
            } 
 
            activeDiagram.Refresh(); 
        } 
 
        /// <summary>
        /// Copies the image of the chosen context menu item onto the ribbon button, so the button
        /// shows the last shape picked. Any sender that is not a KryptonContextMenuItem leaves the
        /// button unchanged.
        /// </summary>
        private void ChangeShapesToolButton(object sender, EventHandler click_handler) 
        { 
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem) 
            { 
                ButtonShapes.ImageLarge = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Image; 
            } 
        } 
        private void ChangeLinesToolButton(object sender) 
        { 
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem) 
            { 
                ButtonLines.ImageLarge = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Image; 
            } 
        } 
        private void ChangeCurvesToolButton(object sender, EventHandler click_handler) 
        { 
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem) 
            { 
                ButtonCurves.ImageLarge = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Image; 
            } 
        } 
        /// <summary>
        /// Both the large and the small image are set, so the button matches the chosen style at
        /// either ribbon size.
        /// </summary>
        private void ChangeLineStyleButton(object sender, EventHandler click_handler) 
        { 
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem) 
            { 
                ButtonLineStyles.ImageLarge = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Image; 
                ButtonLineStyles.ImageSmall = ((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)sender).Image; 
            } 
        } 

        /// <summary>
        /// Layer 0 is made the only active layer while the title block is drawn, so the new title
        /// nodes land on that layer. The previous active layers are then put back. activeLayers is
        /// built before the active set is narrowed so the earlier set can be restored. Layer 0 is
        /// made visible afterwards because HidePageTitle may have hidden it.
        /// </summary>
        private void ShowPageTitle(SchematicDiagram diagram) 
        { 
            diagram.BeginUpdate(); 
 
            LayerCollection activeLayers = new LayerCollection(diagram.Model.ActiveLayers); 
 
            ActivateOnlyFirstLayer(diagram, activeLayers); 
            new PageTitleCreator(diagram).Draw(); 
            RestoreActiveLayers(diagram, activeLayers); 
            diagram.Model.Layers[0].Visible = true; 
            diagram.EndUpdate(); 
            diagram.Update(); 
        } 
        private void RestoreActiveLayers(Diagram diagram, LayerCollection activeLayers) 
        { 
            diagram.Model.ActiveLayers.Clear(); 
            diagram.Model.ActiveLayers.AddRange(activeLayers); 
        } 
        private void ActivateOnlyFirstLayer(Diagram diagram, LayerCollection activeLayers) 
        { 
            diagram.Model.ActiveLayers.Clear(); 
            diagram.Model.ActiveLayers.Add(diagram.Model.Layers[0]); 
        } 

        /// <summary>
        /// Layer 0 is hidden only when it holds nodes, so an empty title layer keeps its current
        /// visibility.
        /// </summary>
        private void HidePageTitle() 
        { 
            activeDiagram.BeginUpdate(); 
            if (activeDiagram.Model.Layers[0].Nodes.Count > 0) 
            { 
                activeDiagram.Model.Layers[0].Visible = false; 
            } 
 
            activeDiagram.EndUpdate(); 
            activeDiagram.Update(); 
        } 

        /// <summary>
        /// Swaps width and height without a temporary variable. For example, W=210 and H=297 give
        /// H=507, then W=507-210=297, then H=507-297=210. Landscape is then true exactly when the
        /// new width exceeds the new height.
        /// </summary>
        private void RotatePage() 
        { 
            activeDiagram.Model.DocumentSize.Height += activeDiagram.Model.DocumentSize.Width; 
            activeDiagram.Model.DocumentSize.Width = activeDiagram.Model.DocumentSize.Height - activeDiagram.Model.DocumentSize.Width; 
            activeDiagram.Model.DocumentSize.Height -= activeDiagram.Model.DocumentSize.Width; 
            activeDiagram.View.PageSettings.Landscape = activeDiagram.Model.DocumentSize.Width > activeDiagram.Model.DocumentSize.Height; 
        } 
        /// <summary>
        /// The title is redrawn only when a diagram is open and the page title toggle is on, so
        /// page changes never bring back a title the user turned off.
        /// </summary>
        private void UpdatePageTitle() 
        { 
            if (activeDiagram != null && ButtonPageTitle.Checked) 
            { 
                RedrawPageTitle(activeDiagram); 
            } 
        } 
        /// <summary>
        /// The hide step always works on activeDiagram, while the show step uses the argument, so
        /// both should refer to the same diagram.
        /// </summary>
        private void RedrawPageTitle(SchematicDiagram diagram) 
        { 
            HidePageTitle(); 
            ShowPageTitle(diagram); 
        } 
 
        /// <summary>
        /// txtnode must be a TextNode, or the cast throws InvalidCastException. Each justify button
        /// is checked only when its alignment matches the node's, so exactly one of the three ends
        /// up checked.
        /// </summary>
        private void UpdateTextBoxControls(Node txtnode) 
        { 
            TextNode node = (TextNode)txtnode; 
 
            ComboBoxFontFamilies.SelectedItem = node.FontStyle.Family; 
            NumericUpDownFontSize.Value = (decimal)node.FontStyle.PointSize; 
            ButtonTextBold.Checked = node.FontStyle.Bold; 
            ButtonTextItalic.Checked = node.FontStyle.Italic; 
            ButtonTextUnderlined.Checked = node.FontStyle.Underline; 
 
            ButtonTextJustifyLeft.Checked = (node.HorizontalAlignment == StringAlignment.Near); 
            ButtonTextJustifyCenter.Checked = (node.HorizontalAlignment == StringAlignment.Center); 
            ButtonTextJustifyRight.Checked = (node.HorizontalAlignment == StringAlignment.Far); 
 
            ButtonTextColor.SelectedColor = node.FontColorStyle.Color; 
        } 
 
        private void ChangeTextFont() 
        { 
            activeDiagram.Model.BeginUpdate(); 
            ChangeSelectionFont(); 
            activeDiagram.Model.EndUpdate(); 
            activeDiagram.Update(); 
        } 
 
        /// <summary>
        /// The size box holds a decimal, so it is converted to the float point size the text editor
        /// expects.
        /// </summary>
        private void ChangeTextSize() 
        { 
            activeDiagram.Model.BeginUpdate(); 
            activeDiagram.Controller.TextEditor.PointSize = (float)NumericUpDownFontSize.Value; 
            activeDiagram.Model.EndUpdate(); 
            activeDiagram.Update(); 
        } 
 
        /// <summary>
        /// The model is written only when the editor's value differs from the button. Setting the
        /// button to the value it already has therefore causes no model update or redraw. Italic
        /// and underline follow the same pattern.
        /// </summary>
        private void ChangeTextBold() 
        { 
            if (activeDiagram.Controller.TextEditor.Bold != ButtonTextBold.Checked) 
            { 
                activeDiagram.Model.BeginUpdate(); 
                activeDiagram.Controller.TextEditor.Bold = ButtonTextBold.Checked; 
                activeDiagram.Model.EndUpdate(); 
                activeDiagram.Update(); 
            } 
        } 
 
        private void ChangeTextItalic() 
        { 
            if (activeDiagram.Controller.TextEditor.Italic != ButtonTextItalic.Checked) 
            { 
                activeDiagram.Model.BeginUpdate(); 
                activeDiagram.Controller.TextEditor.Italic = ButtonTextItalic.Checked; 
                activeDiagram.Model.EndUpdate(); 
                activeDiagram.Update(); 
            } 
        } 
 
        private void ChangeTextUnderlined() 
        { 
            if (activeDiagram.Controller.TextEditor.Underline != ButtonTextUnderlined.Checked) 
            { 
                activeDiagram.Model.BeginUpdate(); 
                activeDiagram.Controller.TextEditor.Underline = ButtonTextUnderlined.Checked; 
                activeDiagram.Model.EndUpdate(); 
                activeDiagram.Update(); 
            } 
        } 
 
        /// <summary>
        /// After the alignment is applied, the other two justify buttons are cleared if this one is
        /// checked. If the click left this button unchecked, it is checked again, so the current
        /// alignment always stays shown. The center and right versions mirror this.
        /// </summary>
        private void ChangeTextJustifyLeft() 
        { 
            activeDiagram.Model.BeginUpdate(); 
            activeDiagram.Controller.TextEditor.HorizontalAlignment = StringAlignment.Near; 
            activeDiagram.Model.EndUpdate(); 
            activeDiagram.Update(); 
            if (ButtonTextJustifyLeft.Checked) 
            { 
                ButtonTextJustifyRight.Checked = false; 
                ButtonTextJustifyLeft.Checked = true; 
                ButtonTextJustifyCenter.Checked = false; 
            } 
            else 
                ButtonTextJustifyLeft.Checked = true; 
        } 
 
        private void ChangeTextJustifyCenter() 
        { 
            activeDiagram.Model.BeginUpdate(); 
            activeDiagram.Controller.TextEditor.HorizontalAlignment = StringAlignment.Center; 
            activeDiagram.Model.EndUpdate(); 
            activeDiagram.Update(); 
            if (ButtonTextJustifyCenter.Checked) 
            { 
                ButtonTextJustifyRight.Checked = false; 
                ButtonTextJustifyLeft.Checked = false; 
                ButtonTextJustifyCenter.Checked = true; 
            } 
            else 
                ButtonTextJustifyCenter.Checked = true; 
        } 
 
        private void ChangeTextJustifyRight() 
        { 
            activeDiagram.Model.BeginUpdate(); 
            activeDiagram.Controller.TextEditor.HorizontalAlignment = StringAlignment.Far; 
            activeDiagram.Model.EndUpdate(); 
            activeDiagram.Update(); 
            if (ButtonTextJustifyRight.Checked) 
            { 
                ButtonTextJustifyRight.Checked = true; 
                ButtonTextJustifyLeft.Checked = false; 
                ButtonTextJustifyCenter.Checked = false; 
            } 
            else 
                ButtonTextJustifyRight.Checked = true; 
        } 
        /// <summary>
        /// Precondition: symbolPalette must be the palette in the group bar's currently selected
        /// item, because that index is the item removed. Its file path is looked up, the item and
        /// dictionary entry are removed, and the palette is loaded again from the same file. The
        /// reloaded palette is stored under its new key and becomes the selected, last item. If
        /// loading returns null, the palette stays out of both the bar and the dictionary. A
        /// palette that is not in loadedPalettes only triggers a refresh.
        /// </summary>
        private void ReloadPalette(SymbolPalette symbolPalette) 
        { 
            string symbolsCompleteFilePath; 
 
            if (loadedPalettes.TryGetValue(symbolPalette, out symbolsCompleteFilePath)) 
            { 
                paletteGroupBar.Enabled = false; 
                Cursor cursor = this.Cursor; 
                this.Cursor = Cursors.WaitCursor; 
 
                int selectedItemIdx = paletteGroupBar.SelectedItem; 
 
                paletteGroupBar.GroupBarItems.RemoveAt(selectedItemIdx); 
                loadedPalettes.Remove(symbolPalette); 
 
                PaletteGroupView paletteGroupView = paletteGroupBar.LoadPalette(symbolsCompleteFilePath); 
 
                if (paletteGroupView != null) 
                { 
                    loadedPalettes.Add(paletteGroupView.Palette, symbolsCompleteFilePath); 
                    paletteGroupBar.SelectedItem = paletteGroupBar.PaletteCount - 1; 
                } 
 
                this.Cursor = cursor; 
                paletteGroupBar.Enabled = true; 
            } 
 
            paletteGroupBar.Refresh(); 
        } 
 
        private void LockNodes(NodeCollection nodes) 
        { 
            foreach (Node node in nodes) 
            { 
                LockNode(node); 
            } 
        } 
 
        /// <summary>
        /// A checked lock menu item turns the move, resize and rotate permissions off, and an
        /// unchecked one turns them on. Groups also pass the value to each child: nested groups by
        /// recursion and plain nodes directly, so every level of a grouped symbol gets the same
        /// lock state.
        /// </summary>
        private void LockNode(Node node) 
        { 
            bool lockNode = !ContextMenuRMBLock.Checked; 
            node.EditStyle.AllowMove = lockNode; 
            node.EditStyle.AllowChangeHeight = lockNode; 
            node.EditStyle.AllowChangeWidth = lockNode; 
            node.EditStyle.AllowRotate = lockNode; 
            if (node is Group) 
            { 
                for (int i = 0; i < ((Group)node).ChildCount; i++) 
                { 
                    Node child = ((Group) node).GetChild(i); 
                    if (child is Group) 
                        LockNode(child); 
                    else 
                    { 
                        child.EditStyle.AllowMove = lockNode; 
                        child.EditStyle.AllowChangeHeight = lockNode; 
                        child.EditStyle.AllowChangeWidth = lockNode; 
                        child.EditStyle.AllowRotate = lockNode; 
                    } 
                } 
            } 
        } 
 
        /// <summary>
        /// Only the first button spec of each page is hidden, and pages without any button specs
        /// are skipped.
        /// </summary>
        private void HidePageButtons() 
        { 
            foreach (ComponentFactory.Krypton.Navigator.KryptonPage page in DiagramNavigator.Pages) 
            { 
                if(page.ButtonSpecs.Count > 0) 
                    page.ButtonSpecs[0].Visible = false; 
            } 
        } 
 
        /// <summary>
        /// The selected page is captured before the input box opens, and the current model name is
        /// shown as the default. An empty result leaves both names unchanged. Otherwise the model
        /// name and the tab text are set together so they stay the same.
        /// </summary>
        private void RenameDrawing() 
        { 
            if (activeDiagram != null && activeDiagram.Model != null) 
            { 
                if (DiagramNavigator.Pages.Count > 0 && DiagramNavigator.SelectedPage!=null) 
                { 
                    string prompt = Program.Lang.ReadString("ContextMenuPage", "RenameDrawingPromt", ""); 
                    string caption = Program.Lang.ReadString("ContextMenuPage", "RenameDrawingcaption", ""); 
                       var page=DiagramNavigator.SelectedPage; 
                    string newValue = ComponentFactory.Krypton.Toolkit.KryptonInputBox.Show(prompt, caption, activeDiagram.Model.Name); 
 
                    if (!string.IsNullOrEmpty(newValue)) 
                    { 
                        activeDiagram.Model.Name=newValue; 
                        page.Text = newValue; 
                    } 
                } 
            } 
        } 
 
        private void StartSymbolEditor() 
        { 
            try 
            { 
                Process.Start("SymbolEditor.exe"); 
            } 
            catch (Exception) 
            { 
                throw; 
            } 
        } 
 
        /// <summary>
        /// Enum.GetNames and Enum.GetValues return entries in the same order, so index i pairs each
        /// name with its value. Each row shows the name localized from the "HatchStyle" section and
        /// stores the value's ToString text as the combo box value.
        /// </summary>
        private void PopulateFillingStylesCombobox() 
        { 
            string[] names = Enum.GetNames(typeof(HatchStyle)); 
            Array values = Enum.GetValues(typeof(HatchStyle)); 
            DataTable dt = new DataTable("localizedStyles"); 
            dt.Columns.Add("Name"); 
            dt.Columns.Add("Value"); 
            for(int i=0;i<names.Length;i++) 
            { 
                dt.Rows.Add(Program.Lang.ReadString("HatchStyle", names[i], ""), values.GetValue(i).ToString()); 
            } 
            FillingStyleComboBox.DataSource = dt; 
            FillingStyleComboBox.DisplayMember="Name"; 
            FillingStyleComboBox.ValueMember="Value"; 
        } 
 
        /// <summary>
        /// The title is rebuilt after the modal registration form closes, because the non-demo
        /// title includes Registration.UserName.
        /// </summary>
        private void ProgramRegistration() 
        { 
            this.Cursor = Cursors.WaitCursor; 
            Registration.ShowRegistrationForm(); 
            SetMainWindowTitle(); 
            this.Cursor = Cursors.Default; 
        } 
 
        /// <summary>
        /// In demo mode the title is the product name, version and " Demo". Otherwise it is rebuilt
        /// from the product name, version and registered user name.
        /// </summary>
        private void SetMainWindowTitle() 
        { 
            if (Program.Dmk) this.Text = Application.ProductName + " " + Application.ProductVersion + " Demo"; 
            else 
            this.Text = Application.ProductName + " " + Application.ProductVersion + " " + Registration.UserName; 
        }
        /// <summary>
        /// Palettes are reloaded only when the dialog returns OK. Refresh and DoEvents let the
        /// disabled group bar and the wait cursor paint before the long reload blocks the UI
        /// thread.
        /// </summary>
        private void ShowPaletteOptions() 
        { 
            var paletteOptionsDialog = new Forms.PaletteOptions(); 
            if (paletteOptionsDialog.ShowDialog() == DialogResult.OK) 
            { 
                paletteGroupBar.Enabled = false; 
                this.Refresh();  
                Application.DoEvents();
                Cursor cursor = this.Cursor; 
                this.Cursor = Cursors.WaitCursor; 
 
                LoadDefaultPalettes(); 
 
                paletteGroupBar.Enabled = true; 
                this.Cursor = cursor; 
            } 
            paletteOptionsDialog.Dispose();
        } 
 
        /// <summary>
        /// The loop runs once for each page counted at the start, and each pass selects and closes
        /// the first page. The count check skips passes once no pages remain. A Cancel answer for
        /// any page, or a save whose file dialog was cancelled (None), cancels the form closing and
        /// leaves the remaining pages open.
        /// </summary>
        private void CloseProgram(object sender, FormClosingEventArgs e) 
        { 
            int pages = DiagramNavigator.Pages.Count;
            for (int i = 0; i < pages; i++)
            { 
                if (DiagramNavigator.Pages.Count > 0)
                {
                    DiagramNavigator.SelectedPage = DiagramNavigator.Pages[0];
                
                var r= CloseNavigatorPage(DiagramNavigator.Pages[0]);
                    if (r == DialogResult.Cancel || r == DialogResult.None) 
                    { 
                        e.Cancel = true; 
                        return; 
                    } 
                } 
            } 
        } 
 
        /// <summary>
        /// The manual is opened from the Data folder under Program.ProgramCatalog. Process.Start
        /// hands the file to the shell, which uses the viewer associated with it. Only
        /// Win32Exception is caught: its message, native code and stack are logged, and the
        /// download dialog appears only for the one native code checked. Other exceptions propagate
        /// to the caller.
        /// </summary>
        private void OpenManual() 
        { 
            var process = new Process(); 
            process.EnableRaisingEvents = false; 
            process.StartInfo.FileName = Program.ProgramCatalog + @"\Data\" + "Schematic2.pdf"; 
            try 
            { 
                process.Start(); 
            } 
            catch (System.ComponentModel.Win32Exception win32Exception) 
            { 
                Logger.LogError(win32Exception.Message); 
                Logger.LogError(win32Exception.NativeErrorCode.ToString()); 
                Logger.LogError(win32Exception.StackTrace); 
                if (win32Exception.NativeErrorCode == -2147221003) 
                { 
                    ShowDownloadAcrobatDialog(); 
                } 
            } 
            
        } 
 
        /// <summary>
        /// Caption and message are loaded from the "Errors" language section. Only an OK result
        /// starts explorer with the download address.
        /// </summary>
        private void ShowDownloadAcrobatDialog() 
        { 
            string caption = Program.Lang.ReadString("Errors", "Error", ""); 
            string message = Program.Lang.ReadString("Errors", "PdfViewerNotInstalled", ""); 
            string yes = Program.Lang.ReadString("Errors", "Download", ""); 
 
            var kryptonTaskDialog = new ComponentFactory.Krypton.Toolkit.KryptonTaskDialog(); 
            kryptonTaskDialog.WindowTitle = caption; 
            kryptonTaskDialog.MainInstruction = message; 
            kryptonTaskDialog.Icon = MessageBoxIcon.Error; 
 
            if (kryptonTaskDialog.ShowDialog() == DialogResult.OK) 
            { 
                var process = new Process(); 
                process.StartInfo.FileName = "explorer"; 
                process.StartInfo.Arguments = "http://www.adobe.com/products/reader.html"; 
                process.Start(); 
            } 
        } 
    } 
} 
