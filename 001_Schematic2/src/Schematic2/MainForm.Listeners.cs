/*
 * Connects the main window's ribbon buttons, context menus, palette group bar and key presses to
 * the diagram held in activeDiagram. Almost every handler first checks that a diagram is open,
 * then acts on the current selection. Formatting edits sit between Model.BeginUpdate and
 * Model.EndUpdate so the model applies them as one batch, and a single Update then repaints.
 * Arrange, align and group actions are also gated by CanChangeElementProperties and end with
 * Refresh. The actual formatting work is done by the form's Change… helpers, which read the ribbon
 * controls themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Schematic2.Common;
using Schematic2.Common.Classes;
using Schematic2.Forms;
using Syncfusion.Windows.Forms.Diagram.Controls;
using TextNode = Syncfusion.Windows.Forms.Diagram.TextNode;

namespace Schematic2
{
    public partial class MainForm
    {
        #region Property Management

        /// <summary>
        /// Applies the colour picked on the ribbon button to the fill of the selected shapes. The
        /// cast assumes the sender is always a KryptonColorButton. The Begin/EndUpdate pair batches
        /// the change, and Update repaints once afterwards rather than once per shape.
        /// </summary>
        private void onButtonFillForeColor_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionFillForeColor(((KryptonColorButton)sender).SelectedColor);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Switches the selection back to a solid fill style instead of clearing the colour, using
        /// the same batch-then-repaint pattern as the colour handler.
        /// </summary>
        private void onButtonNoForeFilling_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                SetSelectionSolidFillStyleType();
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Fills the style list only on the first drop-down. The Count &lt; 1 test stops later
        /// openings from appending the same styles again.
        /// </summary>
        private void onFillingStyleComboBox_DropDown(object sender, EventArgs e)
        {
            if (FillingStyleComboBox.Items.Count < 1)
            {
                PopulateFillingStylesCombobox();
            }
        }

        /// <summary>
        /// Passes the chosen style value to ChangeSelectionForeFilling. If anything in the try
        /// block throws, the error is only logged, so the user sees no message, and the update is
        /// ended.
        /// </summary>
        private void onFillingStyleComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                try
                {
                    activeDiagram.Model.BeginUpdate();
                    ChangeSelectionForeFilling(((KryptonRibbonGroupComboBox) sender).SelectedValue);
                    activeDiagram.Model.EndUpdate();
                    activeDiagram.Update();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    activeDiagram.Model.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Live path: each change of the numeric control immediately rewrites the line width of
        /// everything selected.
        /// </summary>
        private void onNumLineWidth_ValueChanged(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionLineWidth(((KryptonRibbonGroupNumericUpDown) sender).Value);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Re-applies the value already in NumLineWidth, for example to a selection made after the
        /// value was set, through the same helper as the live handler.
        /// </summary>
        private void onButtonSetLineWidth_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionLineWidth(NumLineWidth.Value);
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Font family and size changes run without the BeginUpdate bracket the colour handlers
        /// use; any batching is left to ChangeTextFont and ChangeTextSize.
        /// </summary>
        private void onComboBoxFontFamilies_SelectedValueChanged(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextFont();
            }
        }

        private void onNumericUpDownFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextSize();
            }
        }

        /// <summary>
        /// Text colour goes through ChangeSelectionFont inside a model batch, followed by one
        /// repaint.
        /// </summary>
        private void onButtonTextColor_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (activeDiagram != null)
            {
                activeDiagram.Model.BeginUpdate();
                ChangeSelectionFont();
                activeDiagram.Model.EndUpdate();
                activeDiagram.Update();
            }
        }

        /// <summary>
        /// Bold, italic and underline buttons each delegate to their own helper once a diagram is
        /// open.
        /// </summary>
        private void onButtonTextBold_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextBold();
            }
        }

        private void onButtonTextItalic_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextItalic();
            }
        }

        private void onButtonTextUnderlined_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextUnderlined();
            }
        }

        /// <summary>
        /// True only when exactly one item is selected and it is a TextNode or a subclass of it,
        /// since the test uses is. With no diagram, an empty selection, or a text node plus a
        /// shape, the result is false.
        /// </summary>
        private bool SingleTextBoxSelected()
        {
            if (activeDiagram != null)
                return activeDiagram.Controller.SelectionList.Count == 1 &&
                       activeDiagram.Controller.SelectionList[0] is TextNode;
            return false;
        }

        /// <summary>
        /// The three justify buttons only check for an open diagram and leave the selection checks
        /// to their helpers.
        /// </summary>
        private void onButtonTextJustifyLeft_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextJustifyLeft();
            }
        }

        private void onButtonTextJustifyCenter_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextJustifyCenter();
            }
        }

        private void onButtonTextJustifyRight_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                ChangeTextJustifyRight();
            }
        }

        /// <summary>
        /// Opens the node properties form. Any exception is only logged, unlike the navigator
        /// handler, which also shows the error.
        /// </summary>
        private void onContextMenuRMBNodeProperties_Click(object sender, EventArgs e)
        {
            try
            {
                ShowNodePropertiesForm();
            
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the auto-name form with the same log-only error handling.
        /// </summary>
        private void ContextMenuRMBAutoName_Click(object sender, EventArgs e)
        {
            try
            {
                ShowAutoNameForm();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Forwards diagram clicks with their mouse arguments. Errors are both logged and shown
        /// to the user.
        /// </summary>
        private void onDiagram_MouseClick(object sender, MouseEventArgs e)
        {
            if (activeDiagram != null)
            {
                try
                {
                    onDiagramNavigatorMouseClick(e);
                }
                catch (Exception ex)
                {
                    Logger.LogAndDisplayError(ex);
                }
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// The three grid style buttons behave as a radio group. Each clears the other two by hand,
        /// and the checks are cleared even when no diagram is open, so the ribbon state stays
        /// consistent.
        /// </summary>
        private void onButtonGridStyleLines_Click(object sender, EventArgs e)
        {
            ButtonGridStyleDots.Checked = false;
            ButtonGridStyleNoGrid.Checked = false;
            if (activeDiagram != null)
            {
                // Visible is set together with the style because an earlier No Grid click left the
                // grid hidden.
                activeDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Line;
                activeDiagram.View.Grid.Visible = true;
            }
        }

        private void onButtonGridStyleDots_Click(object sender, EventArgs e)
        {
            ButtonGridStyleLines.Checked = false;
            ButtonGridStyleNoGrid.Checked = false;
            if (activeDiagram != null)
            {
                activeDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Point;
                activeDiagram.View.Grid.Visible = true;
            }
        }

        /// <summary>
        /// Hides the grid without changing GridStyle, so the next Lines or Dots click brings it
        /// back with that style.
        /// </summary>
        private void onButtonGridStyleNoGrid_Click(object sender, EventArgs e)
        {
            ButtonGridStyleLines.Checked = false;
            ButtonGridStyleDots.Checked = false;
            if (activeDiagram != null)
            {
                activeDiagram.View.Grid.Visible = false;
            }
        }

        /// <summary>
        /// Passes the numeric control's decimal value straight to SetGridStep.
        /// </summary>
        private void onButtonSetGridStep_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                SetGridStep(NumericUpDownGridStep.Value);
            }
        }

        /// <summary>
        /// Spacing preset of 5 in both directions with a line grid shown. It checks Lines and clears
        /// the Dots and No Grid checks.
        /// </summary>
        private void onContextMenuGridStep5_Click(object sender, EventArgs e)
        {
            ButtonGridStyleLines.Checked = true;
            ButtonGridStyleDots.Checked = false;
            ButtonGridStyleNoGrid.Checked = false;
            if (activeDiagram != null)
            {
                activeDiagram.View.Grid.VerticalSpacing = 5;
                activeDiagram.View.Grid.HorizontalSpacing = 5;
                activeDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Line;
                activeDiagram.View.Grid.Visible = true;
            }
        }

        /// <summary>
        /// Same preset pattern with a spacing of 2.5 in both directions.
        /// </summary>
        private void onContextMenuGridStep2_5_Click(object sender, EventArgs e)
        {
            ButtonGridStyleLines.Checked = true;
            ButtonGridStyleDots.Checked = false;
            ButtonGridStyleNoGrid.Checked = false;
            if (activeDiagram != null)
            {
                activeDiagram.View.Grid.VerticalSpacing = 2.5f;
                activeDiagram.View.Grid.HorizontalSpacing = 2.5f;
                activeDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Line;
                activeDiagram.View.Grid.Visible = true;
            }
        }

        /// <summary>
        /// Same preset pattern with a spacing of 1 in both directions.
        /// </summary>
        private void onContextMenuGridStep1_Click(object sender, EventArgs e)
        
        {
            ButtonGridStyleLines.Checked = true;
            ButtonGridStyleDots.Checked = false;
            ButtonGridStyleNoGrid.Checked = false;

            if (activeDiagram != null)
            {
                activeDiagram.View.Grid.VerticalSpacing = 1;
                activeDiagram.View.Grid.HorizontalSpacing = 1;
                activeDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Line;
                activeDiagram.View.Grid.Visible = true;
            }
        }
        #endregion

        #region Margins

        /// <summary>
        /// Opening the margins context menu shows a modal PageMargins dialog prefilled from the
        /// page's current margins. The opening event itself is never cancelled.
        /// </summary>
        private void onContextMenuMargins_Opening(object sender, CancelEventArgs e)
        {
            if (activeDiagram != null)
            {
                var margins = new PageMargins(activeDiagram.View.PageSettings.Margins);
                // The dialog sits just below the ribbon: Y adds the ribbon height to the converted
                // point, and X is fixed at screen pixel 240.
                Point position = kryptonRibbon.PointToScreen(kryptonRibbon.Location);
                position.Y += kryptonRibbon.Height;
                position.X = 240;
                margins.StartPosition = FormStartPosition.Manual;
                margins.Location = position;
                // Margins are copied back only on OK; Cancel or closing the dialog leaves the page
                // settings unchanged.
                if (margins.ShowDialog(this) == DialogResult.OK)
                {
                    activeDiagram.View.PageSettings.Margins = margins.margins;
                }
                margins.Dispose();
            }
        }

        /// <summary>
        /// The ribbon margins button repeats the context-menu path exactly, with the same placement
        /// and the same OK-only write-back.
        /// </summary>
        private void onButtonPageMargins_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
            {
                var margins = new PageMargins(activeDiagram.View.PageSettings.Margins);
                Point position = kryptonRibbon.PointToScreen(kryptonRibbon.Location);
                position.Y += kryptonRibbon.Height;
                position.X = 240;
                margins.StartPosition = FormStartPosition.Manual;
                margins.Location = position;
                if (margins.ShowDialog(this) == DialogResult.OK)
                {
                    activeDiagram.View.PageSettings.Margins = margins.margins;
                }
                margins.Dispose();
            }
        }

        #endregion

        #region Pressed Hotkeys

        /// <summary>
        /// Any key combined with Alt is ignored. Plain letters R, G, U, K, L and the digits 1 and 2
        /// act without Control, while C, X, V, Z and Y act only with Control.
        /// </summary>
        private void onMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt) return;
            // With no drawing open only Escape and F1 have something to act on.
            if (activeDiagram == null && e.KeyCode != Keys.Escape && e.KeyCode != Keys.F1) return;
            switch (e.KeyCode)
            {
                // Pressing Shift on its own snaps the selected shapes' rotation to the next
                // 45-degree step (see RotateNodeAbout), except while a label is being edited.
                case Keys.ShiftKey:
                    if (activeDiagram != null && !activeDiagram.Controller.TextEditor.IsEditing && CanChangeElementProperties(activeDiagram))
                    {
                        RotateNodeAbout();
                    }
                    break;
                // Escape returns to the select tool by calling the button handler, which receives
                // the key arguments as its EventArgs.
                case Keys.Escape:
                    onButtonSelectTool_Click(sender, e);
                    break;
                // R turns every selected node by another 45 degrees.
                case Keys.R:
                    RotateSelectedNodes(e);
                    activeDiagram.Refresh();
                    break;
                // Copy and cut need CanChangeElementProperties. Paste does not, and a V press
                // refreshes the diagram even without Control.
                case Keys.C:
                    if (e.Control && CanChangeElementProperties(activeDiagram))
                        activeDiagram.Copy();
                    break;
                case Keys.V:
                    if (e.Control)
                        activeDiagram.Paste();
                    activeDiagram.Refresh();
                    break;
                case Keys.X:
                    if (e.Control && CanChangeElementProperties(activeDiagram))
                        activeDiagram.Cut();
                    break;
                // Group and ungroup are skipped while a label is being edited, so typing G or U
                // into text is not taken as a command.
                case Keys.G:
                    if (!activeDiagram.Controller.TextEditor.IsEditing && CanChangeElementProperties(activeDiagram))
                    {
                        activeDiagram.Controller.Group();
                        activeDiagram.Refresh();
                    }
                    break;
                case Keys.U:
                    if (!activeDiagram.Controller.TextEditor.IsEditing && CanChangeElementProperties(activeDiagram))
                    {
                        activeDiagram.Controller.UnGroup();
                        activeDiagram.Refresh();
                    }
                    break;
                // D1 and D2 are the top-row digit keys. 2 doubles the size and 1 halves it, so 2
                // then 1 returns to the original size. Numpad digits have other key codes and do
                // nothing here.
                case Keys.D2:
                    ScaleSelectedNodes(2);
                    activeDiagram.Refresh();
                    break;
                case Keys.D1:
                    ScaleSelectedNodes(0.5f);
                    activeDiagram.Refresh();
                    break;
                // L passes false and K passes true to LockSelectedNodes.
                case Keys.L:
                    LockSelectedNodes(false);
                    activeDiagram.Refresh();
                    break;
                case Keys.K:
                    LockSelectedNodes(true);
                    activeDiagram.Refresh();
                    break;
                // Undo and redo go through the model's HistoryManager, followed by UpdateView to
                // redraw.
                case Keys.Z:
                    if (e.Control && activeDiagram != null)
                    {
                        activeDiagram.Model.HistoryManager.Undo();
                        activeDiagram.UpdateView();
                    }
                    break;
                case Keys.Y:
                    if (e.Control && activeDiagram != null)
                    {
                        activeDiagram.Model.HistoryManager.Redo();
                        activeDiagram.UpdateView();
                    }
                    break;
                // F1 shows the hotkeys list modally, without an owner window.
                case Keys.F1:
                    var hotkeysForm = new HotkeysForm();
                    hotkeysForm.ShowDialog();
                    hotkeysForm.Dispose();
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// Skipped while text is being edited. Otherwise each node in View.SelectionList gets both
        /// AllowChangeHeight and AllowChangeWidth set to the passed flag, so K (true) and L (false)
        /// always set the two the same way.
        /// </summary>
        private void LockSelectedNodes(bool locked)
        {
            if (!activeDiagram.Controller.TextEditor.IsEditing)

                if (activeDiagram.View.SelectionList.Count >= 0 && CanChangeElementProperties(activeDiagram))
                {
                    foreach (Syncfusion.Windows.Forms.Diagram.Node node in activeDiagram.View.SelectionList)
                    {
                        node.EditStyle.AllowChangeHeight = locked;
                        node.EditStyle.AllowChangeWidth = locked;
                    }
                }
        }

        /// <summary>
        /// Snaps each selected non-text node to a 45-degree step. Negative angles move up to a step
        /// nearer zero: -30 and -45 become 0, -90 becomes -45, -100 becomes -90, and -170 becomes
        /// -135. Angles from 0 up to just below 180 rise to the next step: 0 becomes 45, 30 becomes
        /// 45, 45 becomes 90, and 170 becomes 180.
        /// </summary>
        private void RotateNodeAbout()
        {
            if (activeDiagram.Controller.SelectionList.Count>0)
            {
            activeDiagram.BeginUpdate();
            foreach (Syncfusion.Windows.Forms.Diagram.Node node in activeDiagram.Controller.SelectionList)
            {
                // The exact type comparison skips only plain TextNode objects; subclasses of
                // TextNode are snapped like any other node.
                if (node.GetType() != typeof (TextNode))
                {
                    if (node.RotationAngle < 0)
                    {
                        if (node.RotationAngle >= -45)
                        {
                            node.RotationAngle = 0;
                        }
                        else if (node.RotationAngle >= -90)
                        {
                            node.RotationAngle = -45;
                        }
                        else if (node.RotationAngle >= -135)
                        {
                            node.RotationAngle = -90;
                        }
                        else
                        {
                            node.RotationAngle = -135;
                        }
                    }
                    else
                    {
                        if (node.RotationAngle < 45)
                        {
                            // The sum always equals the bound itself, so this branch and the next
                            // three simply assign 45, 90, 135 or 180.
                            node.RotationAngle = node.RotationAngle + (45 - node.RotationAngle);
                        }
                        else if (node.RotationAngle < 90)
                        {
                            node.RotationAngle = node.RotationAngle + (90 - node.RotationAngle);
                        }
                        else if (node.RotationAngle < 135)
                        {
                            node.RotationAngle = node.RotationAngle + (135 - node.RotationAngle);
                        }
                        else if (node.RotationAngle < 180)
                        {
                            node.RotationAngle = node.RotationAngle + (180 - node.RotationAngle);
                        }
                        else if (node.RotationAngle == 180)
                        {
                            // Exactly 180 becomes 180 - 315 = -135. Angles above 180 match no
                            // branch and keep their value.
                            node.RotationAngle = node.RotationAngle - 315;
                        }
                    }
                }
            }
            // EndUpdate runs only when there was a selection to update, but Refresh below always
            // runs.
            activeDiagram.EndUpdate();
            }
            activeDiagram.Refresh();
        }

        /// <summary>
        /// Scales width and height by the same factor, so the aspect ratio is kept: 2 doubles both,
        /// 0.5 halves both. Nothing is scaled while text is being edited, but Refresh still runs.
        /// </summary>
        private void ScaleSelectedNodes(float scaleFactor)
        {
            if (!activeDiagram.Controller.TextEditor.IsEditing)
                if (activeDiagram.View.SelectionList.Count >= 0 && CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.BeginUpdate();
                    foreach (Syncfusion.Windows.Forms.Diagram.Node node in activeDiagram.View.SelectionList)
                    {
                        node.Scale(scaleFactor, scaleFactor);
                    }
                    activeDiagram.EndUpdate();
                }
            activeDiagram.Refresh();
        }

        /// <summary>
        /// The KeyCode test repeats the switch case, so only R reaches the loop. The angle gets 45
        /// added with no wrapping here, so 135 becomes 180 and then 225. TextNodes are included,
        /// unlike the Shift snapping.
        /// </summary>
        private void RotateSelectedNodes(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.R)
            {
                if (activeDiagram != null)
                    if (activeDiagram.Controller.SelectionList.Count > 0 &&
                        !activeDiagram.Controller.TextEditor.IsEditing && CanChangeElementProperties(activeDiagram))
                    {
                        activeDiagram.BeginUpdate();
                        foreach (Syncfusion.Windows.Forms.Diagram.Node node in activeDiagram.Controller.SelectionList)
                        {
                            node.RotationAngle += 45;
                        }
                        activeDiagram.EndUpdate();
                    }
            }
        }

        #endregion

        #region Toolbox

        /// <summary>
        /// Gives every palette group added to the group bar the same look: flat buttons in a flow
        /// layout with tooltips and item text. The cast assumes each item's client is a
        /// PaletteGroupView.
        /// </summary>
        private void onPaletteGroupBar_GroupBarItemAdded(object sender, Syncfusion.Windows.Forms.Tools.GroupBarItemEventArgs args)
        {
            var pal = (PaletteGroupView)args.Item.Client;
            pal.ButtonView = true;
            pal.FlowView = true;
            pal.ShowToolTips = true;
            pal.ShowFlowViewItemText = true;
            // Four warm yellow shades mark the selected, hovered, pressing and
            // selected-while-hovered states of palette items.
            pal.SelectedItemColor = Color.FromArgb(255, 219, 118);
            pal.HighlightItemColor = Color.FromArgb(255, 227, 149);
            pal.SelectingItemColor = Color.FromArgb(255, 238, 184);
            pal.SelectedHighlightItemColor = Color.FromArgb(255, 218, 115);
            pal.FlowViewItemTextLength = 60;
            pal.FlatLook = true;
        }

        #endregion

        #region Ribbon Buttons Handlers

        /// <summary>
        /// The rotate and flip buttons pass a command string to RotateNode, which must match these
        /// exact spellings.
        /// </summary>
        private void onButtonRotateLeft_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    RotateNode("Left");
                }
        }

        private void onButtonRotateRight_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    RotateNode("Right");
                }
        }

        private void onButtonFlipVertical_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    RotateNode("FlipVertically");
                }
        }

        private void onButtonFlipHorizontal_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    RotateNode("FlipHorisontally");
                }
        }

        /// <summary>
        /// Z-order buttons require an open diagram and CanChangeElementProperties, then refresh so
        /// the new stacking order is drawn.
        /// </summary>
        private void onButtonBringFront_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.Controller.BringToFront();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonSendBack_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.Controller.SendToBack();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonSendBackward_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.Controller.SendBackward();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonBringForward_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.Controller.BringForward();
                    activeDiagram.Refresh();
                }
        }

        /// <summary>
        /// The align buttons call the diagram's own align methods on the current selection and then
        /// refresh; the same guard applies.
        /// </summary>
        private void onButtonAlignLeft_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.AlignLeft();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonAlignRight_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.AlignRight();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonAlignTop_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.AlignTop();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonAlignBottom_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.AlignBottom();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonAlignCenter_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.AlignCenter();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonAlignMiddle_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.AlignMiddle();
                    activeDiagram.Refresh();
                }
        }

        /// <summary>
        /// Unlike the G and U hotkeys, the group and ungroup buttons do not check whether a label
        /// is being edited.
        /// </summary>
        private void onButtonGroup_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.Controller.Group();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonUngroup_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.Controller.UnGroup();
                    activeDiagram.Refresh();
                }
        }

        /// <summary>
        /// Same-height, same-width and space-across use the diagram's sizing helpers under the same
        /// guard and refresh afterwards.
        /// </summary>
        private void onButtonSameHeight_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.SameHeight();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonSameWidth_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.SameWidth();
                    activeDiagram.Refresh();
                }
        }

        private void onButtonSpaceAcross_Click(object sender, EventArgs e)
        {
            if (activeDiagram != null)
                if (CanChangeElementProperties(activeDiagram))
                {
                    activeDiagram.SpaceAcross();
                    activeDiagram.Refresh();
                }
        }

        #endregion
    }
}
