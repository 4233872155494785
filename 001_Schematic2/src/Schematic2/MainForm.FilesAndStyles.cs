/*
 * Handles the drawing-tab lifecycle of the main window: closing pages with a save prompt, saving
 * to the native binary format or exporting by file extension, opening files, and applying drop,
 * line, fill and font changes to the current selection. Nearly every method works on the shared
 * activeDiagram field, so SetActiveDiagram or OpenDiagramFromFile must have pointed it at the
 * right diagram before the others run. Style changes start from the controller's selection list
 * and recurse into groups so that nested leaf shapes get the change. Saving goes through a
 * temporary file, and in demo mode a notice node is added to the model first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Schematic2.Classes;
using Schematic2.Forms;
using Schematic2.Common.Classes;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.SVG.IO;
using Group = Syncfusion.Windows.Forms.Diagram.Group;

namespace Schematic2
{
    public partial class MainForm : KryptonForm
    {

        #region Private methods

        #region Close diagrams

        /// <summary>
        /// Zamyka wybraną stronę nawigatora.
        /// </summary>
        private System.Windows.Forms.DialogResult CloseNavigatorPage(KryptonPage kryptonPage)
        {
            // None is returned when there is no active diagram, and also when the user picks Yes
            // but cancels the file dialog, so the page stays open in both cases. OK means the page
            // was closed (either unmodified or saved), No means it was closed without saving, and
            // Cancel means it was kept (also when saving it failed).
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;

            // The modified check and the save both use activeDiagram, not the diagram hosted on
            // kryptonPage, so callers must make the two match before calling.
            if (activeDiagram != null)
            {
                if (!DiagramModified(activeDiagram))
                {
                    CloseDiagramPage(kryptonPage);
                    result = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    switch (AskUserToSaveChanges(activeDiagram.Model.Name))
                    {
                        case DialogResult.Yes:

                            // A diagram that already has a file name is written straight back to
                            // it; otherwise the user is asked for a path first.
                            if (activeDiagram.HasFileName())
                            {
                                Cursor = Cursors.WaitCursor;
                                // WriteDiagramToFile reports its own errors and never throws, so
                                // the cursor is always restored here; a failed write keeps the
                                // page open and answers Cancel.
                                if (WriteDiagramToFile(activeDiagram))
                                {
                                    CloseDiagramPage(kryptonPage);
                                    result = DialogResult.OK;
                                }
                                else result = DialogResult.Cancel;
                                Cursor = Cursors.Default;
                            }
                            else
                            {
                                string file = AskUserForFilename(activeDiagram);

                                // AskUserForFilename returns null on cancel, which leaves result
                                // at None and the page open.
                                if (!string.IsNullOrEmpty(file))
                                {
                                    Cursor = Cursors.WaitCursor;
                                    activeDiagram.Filename = file;
                                    if (WriteDiagramToFile(activeDiagram))
                                    {
                                        CloseDiagramPage(kryptonPage);
                                        result = DialogResult.OK;
                                    }
                                    else result = DialogResult.Cancel;
                                    Cursor = Cursors.Default;
                                }
                            }

                            break;

                        case DialogResult.No:

                            CloseDiagramPage(kryptonPage);
                            result = DialogResult.No;
                            break;

                        case DialogResult.Cancel:
                            result = DialogResult.Cancel;
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Zamyka aktywny rysunek. Odłącza model od eksploratora dokumentów, usuwa zakładkę rysunkową i ją zwalnia.
        /// </summary>
        private void CloseDiagramPage(KryptonPage kryptonPage)
        {
            // The model is detached from the document explorer before the page, and the diagram
            // control it hosts, is disposed, so the explorer is not left pointing at a disposed
            // diagram's model; this uses activeDiagram, so it must be the diagram on kryptonPage.
            this.documentExplorer.DetachModel(this.activeDiagram.Model);
            this.DiagramNavigator.Pages.Remove(kryptonPage);
            kryptonPage.Dispose();
        }
        #endregion

        #region Save diagrams
        /// <summary>
        /// Wyswiela sownika z pytaniem czy zapisać zmiany pod wskazaną nazwą.
        /// </summary>
        private DialogResult AskUserToSaveChanges(string file)
        {
            // The prompt is the localized question, a space, the diagram name and " ?", and the
            // same name is used as the box caption; the Yes/No/Cancel answer drives the switch in
            // CloseNavigatorPage.
            string Message = Program.Lang.ReadString(this.Name, "SaveFileQuestion", "SaveFileQuestion") + " " + file + " ?";
            return KryptonMessageBox.Show(Message, file, MessageBoxButtons.YesNoCancel);
        }

        /// <summary>
        /// Zapisuje rysunke na dysk.
        /// </summary>
        private bool WriteDiagramToFile(SchematicDiagram diagram)
        {
            FileStream oStream;
            bool written = false;

            try
            {
                // FileMode.Create overwrites an existing file from its start, so a failure during
                // serialization can leave the target truncated, unlike SaveFile which writes to a
                // temporary file first.
                oStream = new FileStream(diagram.Filename, FileMode.Create);
            }
            catch (Exception ex)
            {
                oStream = null;
                // Errors are shown to the user and swallowed; the result tells callers whether the
                // write succeeded.
                MessageBox.Show("Error opening " + diagram.Filename + " - " + ex.Message);
            }

            if (oStream != null)
            {
                try
                {
                    // Serialization errors are likewise only shown in a message box; the stream is
                    // released in finally either way.
                    diagram.SaveBinary(oStream);
                    written = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Serialization error - " + ex.Message);
                }
                finally
                {
                    oStream.Dispose();
                    oStream.Close();
                }
            }
            return written;
        }

        /// <summary>
        /// Ask user for filename
        /// </summary>
        private string AskUserForFilename(SchematicDiagram diagram)
        {
            // The dialog is pre-filled with the model's name so the user starts from the diagram's
            // current title.
            this.saveFileDialog.FileName = diagram.Model.Name;

            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                return this.saveFileDialog.FileName;
            }

            // Null means the user cancelled; callers test with string.IsNullOrEmpty.
            return null;
        }

        #endregion

        #region Other methods about diagrams

        /// <summary>
        /// Check whether a diagram has been modified since loaded or saved
        /// </summary>
        private bool DiagramModified(Diagram diagram)
        {
            // A null diagram counts as modified, so code that asks before discarding changes errs
            // on the side of prompting.
            if (diagram != null)
            {
                return diagram.Model.Modified;
            }

            return true;
        }

        /// <summary>
        /// Gets the active diagram from the selected navigator page
        /// </summary>
        private bool SetActiveDiagram()
        {
            // The cast assumes the first control on every navigator page is a SchematicDiagram;
            // any other control would throw InvalidCastException here.
            if (this.DiagramNavigator.SelectedPage != null)
            {
                // True is returned only on this path, so callers can skip work when no page is
                // selected.
                this.activeDiagram = (SchematicDiagram)this.DiagramNavigator.SelectedPage.Controls[0];
                return true;
            }
            else if (this.DiagramNavigator.Pages.Count - 1 < 1)
            {
                // With no selected page, activeDiagram is cleared only when Pages.Count is at most
                // 1 (Count - 1 < 1); for example with two pages and no selection the previous
                // diagram stays active.
                this.activeDiagram = null;
            }

            return false;
        }


        #endregion

        #region Diagram Drag&Drop methods

        /// <summary>
        /// Metoda procesuje wydarzenie uwolnienia symbolu do diagramu. Symbol może być skalowany i powielany zgodnie z wybraną liczbą symboli.
        /// </summary>
        private void onDiagram_DragDrop(object sender, DragEventArgs e)
        {
            // BeginUpdate batches the node inserts made by the drop and the paste loop below, and
            // EndUpdate at the end releases them in one go.
            activeDiagram.Model.BeginUpdate();

            if (e.Data.GetDataPresent(typeof(DragDropData)))
            {
                if (e.Data.GetDataPresent(typeof(DragDropData)))
                {
                    DragDropData dragDropData = e.Data.GetData(typeof(DragDropData)) as DragDropData;
                    if (dragDropData != null)
                    {
                        Node Node = dragDropData.Nodes[0];
                        // The node-collection handler is detached while copies are pasted, so
                        // onNodeCollectionChanged does not run for each pasted duplicate, and it
                        // is attached again afterwards.
                        activeDiagram.Model.EventSink.NodeCollectionChanged -=
                            new CollectionExEventHandler(onNodeCollectionChanged);
                        // Only the first dragged node is scaled, by the factor in numScale, and
                        // only when the scale checkbox is ticked.
                        if (CheckBoxScaleElements.Checked) ScaleNodeByX(Node, (float)numScale.Value);

                        // The loop starts at 1 because the dropped symbol already counts as one;
                        // with symbolsCount set to 3 it runs for i = 1 and 2, doing two
                        // copy-and-paste rounds.
                        for (int i = 1; i < symbolsCount.Value; i++)
                        {
                            if (activeDiagram.Controller.CanCopy)
                                activeDiagram.Controller.Copy();
                            if (activeDiagram.Controller.CanPaste)
                                activeDiagram.Controller.Paste();
                        }
                    }
                    activeDiagram.Model.EventSink.NodeCollectionChanged +=
                        new CollectionExEventHandler(onNodeCollectionChanged);
                }
            }

            // EndUpdate must pair with BeginUpdate above on every path, which is why both sit
            // outside the data checks.
            activeDiagram.Model.EndUpdate();
            activeDiagram.Update();
        }
        #endregion

        #region Line style methods

        /// <summary>
        /// Colours every selected leaf shape; groups are walked recursively so nested shapes change
        /// too.
        /// </summary>
        private void ChangeSelectionLineStyleColor(Color color)
        {
            NodeCollection nodes = activeDiagram.Controller.SelectionList;
            if (nodes != null && nodes.Count > 0)
            {
                foreach (Node node in nodes)
                {
                    if (node is Group)
                    {
                        ChangeGroupLineStyleColor(color, node);
                    }
                    else
                        ChangeNodeLineStyleColor(color, node);
                }
            }
        }

        /// <summary>
        /// Recurses through nested groups to any depth; leaf children of every type are passed on
        /// to ChangeNodeLineStyleColor.
        /// </summary>
        private void ChangeGroupLineStyleColor(Color color, Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is Group)
                {
                    ChangeGroupLineStyleColor(color, childNode);
                }
                else
                    ChangeNodeLineStyleColor(color, childNode);
            }
        }

        /// <summary>
        /// Only PathNode shapes and groups are handled; other selected node types are left
        /// unchanged.
        /// </summary>
        private void ChangeSelectionLineWidth(decimal width)
        {
            NodeCollection nodes = activeDiagram.Controller.SelectionList;
            if (nodes != null && nodes.Count > 0)
            {
                foreach (Node node in nodes)
                {
                    if (node is PathNode)
                    {
                        ChangeNodeLineWidth(width, node);
                    }
                    else if (node is Group)
                    {
                        ChangeGroupLineWidth(width, node);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the group tree depth first; ChangeNodeLineWidth then ignores any child that is not
        /// a PathNode.
        /// </summary>
        private void ChangeGroupLineWidth(decimal width, Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is Group)
                {
                    ChangeGroupLineWidth(width, childNode);
                }
                else
                    ChangeNodeLineWidth(width, childNode);
            }
        }

        /// <summary>
        /// Wstawia grubość wybranego symbolu
        /// </summary>
        private void ChangeNodeLineWidth(decimal width, Node node)
        {
            // The decimal from the UI is narrowed to float, for example 1.5m becomes 1.5f.
            if (node is PathNode)
            {
                ((PathNode)node).LineStyle.LineWidth = (float)width;
            }
        }

        private void ChangeNodeLineStyleColor(Color color, Node node)
        {
            if (node is PathNode)
            {
                ((PathNode)node).LineStyle.LineColor = color;
            }
        }



        #endregion

        #region Fill methods

        /// <summary>
        /// Sets the primary fill colour of selected shapes; groups are searched recursively for
        /// filled children.
        /// </summary>
        private void ChangeSelectionFillColor(Color color)
        {
            NodeCollection nodes = activeDiagram.Controller.SelectionList;
            if (nodes != null && nodes.Count > 0)
            {
                foreach (Node node in nodes)
                {
                    if (node is Group)
                    {
                        ChangeGroupFillColor(color, node);
                    }
                    else
                        ChangeNodeFillColor(color, node);
                }
            }
        }

        /// <summary>
        /// Only FilledPath and Group children are visited; other children are skipped without a
        /// change.
        /// </summary>
        private void ChangeGroupFillColor(Color color, Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is FilledPath)
                {
                    ChangeNodeFillColor(color, childNode);
                }
                else if (childNode is Group)
                    ChangeGroupFillColor(color, childNode);
            }
        }

        private void ChangeNodeFillColor(Color color, Node node)
        {
            // Shapes without a fill, which are not FilledPath, are ignored, so mixed selections
            // are accepted.
            if (node is FilledPath)
            {
                ((FilledPath)node).FillStyle.Color = color;
            }
        }

        /// <summary>
        /// color second componente
        /// </summary>
        private void ChangeSelectionFillForeColor(Color color)
        {
            // The fore colour is the second colour of a fill such as a hatch, set alongside the
            // colour that ChangeSelectionFillColor sets.
            NodeCollection nodes = activeDiagram.Controller.SelectionList;
            if (nodes != null && nodes.Count > 0)
            {
                foreach (Node node in nodes)
                {
                    if (node is Group)
                    {
                        ChangeGroupFillForeColor(color, node);
                    }
                    else
                    {
                        ChangeNodeFillForeColor(color, node);
                    }
                }
            }
        }

        /// <summary>
        /// Same recursion as ChangeGroupFillColor, but it writes FillStyle.ForeColor.
        /// </summary>
        private void ChangeGroupFillForeColor(Color color, Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is FilledPath)
                {
                    ChangeNodeFillForeColor(color, childNode);
                }
                else if (childNode is Group)
                    ChangeGroupFillForeColor(color, childNode);
            }
        }

        private void ChangeNodeFillForeColor(Color color, Node node)
        {
            if (node is FilledPath)
            {
                ((FilledPath)node).FillStyle.ForeColor = color;
            }
        }

        /// <summary>
        /// Switches every selected filled shape to a hatch fill whose pattern is named by
        /// selectedValue, recursing into groups.
        /// </summary>
        private void ChangeSelectionForeFilling(object selectedValue)
        {
            NodeCollection nodes = activeDiagram.Controller.SelectionList;
            if (nodes != null && nodes.Count > 0)
            {
                foreach (Node node in nodes)
                {
                    if (node is Group) ChangeGroupForeFilling(selectedValue, node);
                    else ChangeNodeForeFilling(selectedValue, node);
                }
            }
        }

        /// <summary>
        /// The pattern is found by name: selectedValue.ToString() is parsed as a HatchStyle member,
        /// so "Cross" becomes HatchStyle.Cross; Enum.Parse is case-sensitive here and throws
        /// ArgumentException for text that names no member.
        /// </summary>
        private static void ChangeNodeForeFilling(object fillStyle, Node node)
        {
            if (node is FilledPath)
            {
                ((FilledPath)node).FillStyle.Type = FillStyleType.HatchBrush;
                ((FilledPath)node).FillStyle.HatchBrushStyle = (System.Drawing.Drawing2D.HatchStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), fillStyle.ToString());
            }
        }

        /// <summary>
        /// Recurses through nested groups and sets the hatch on each FilledPath child.
        /// </summary>
        private static void ChangeGroupForeFilling(object fillStyle, Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is FilledPath)
                {
                    ChangeNodeForeFilling(fillStyle, childNode);
                }
                else if (childNode is Group)
                    ChangeGroupForeFilling(fillStyle, childNode);
            }
        }


        /// <summary>
        /// Returns selected filled shapes to a solid fill, undoing the hatch type set by
        /// ChangeSelectionForeFilling; colours stay as they were.
        /// </summary>
        private void SetSelectionSolidFillStyleType()
        {
            NodeCollection nodes = activeDiagram.Controller.SelectionList;
            if (nodes != null && nodes.Count > 0)
            {
                foreach (Node node in nodes)
                {
                    if (node is Group)
                    {
                        SetGroupSolidFillStyleType(node);
                    }
                    else
                        SetNodeSolidFillStyleType(node);
                }
            }
        }

        /// <summary>
        /// Every non-group child is passed on, and SetNodeSolidFillStyleType ignores those that are
        /// not FilledPath.
        /// </summary>
        private static void SetGroupSolidFillStyleType(Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is Group)
                {
                    SetGroupSolidFillStyleType(childNode);
                }
                else
                    SetNodeSolidFillStyleType(childNode);
            }
        }

        private static void SetNodeSolidFillStyleType(Node node)
        {
            if (node is FilledPath)
            {
                ((FilledPath)node).FillStyle.Type = FillStyleType.Solid;
            }
        }

        #endregion



        #region Font methods

        /// <summary>
        /// Applies the chosen font family and text colour to the controller's text editor; the
        /// family is set only when a font is selected, while the colour is always applied.
        /// </summary>
        private void ChangeSelectionFont()
        {
            if (ComboBoxFontFamilies.SelectedItem != null)
                activeDiagram.Controller.TextEditor.FamilyName = ComboBoxFontFamilies.SelectedItem.ToString();
            activeDiagram.Controller.TextEditor.TextColor = ButtonTextColor.SelectedColor;
        }

        /// <summary>
        /// Sets family and point size on the controller's text editor from the font controls;
        /// ComboBoxFontFamilies.SelectedItem must not be null here, or ToString throws
        /// NullReferenceException.
        /// </summary>
        private void ChangeNodeFont(Node node)
        {
            this.activeDiagram.Controller.TextEditor.FamilyName = this.ComboBoxFontFamilies.SelectedItem.ToString();
            this.activeDiagram.Controller.TextEditor.PointSize = (float)this.NumericUpDownFontSize.Value;
        }

        /// <summary>
        /// Calls ChangeNodeFont once for every leaf child found by recursing through nested groups.
        /// </summary>
        private void ChangeGroupFont(Node node)
        {
            for (int i = 0; i < ((Group)node).ChildCount; i++)
            {
                Node childNode = ((Group)node).GetChild(i);
                if (childNode is Group) ChangeGroupFont(childNode);
                else ChangeNodeFont(childNode);
            }
        }

        #endregion

        /// <summary>
        /// Chooses the output format from the chosen file's extension: svg, emf, png, jpg or jpeg,
        /// tiff, gif and bmp are exported, and anything else is saved in the native binary format.
        /// </summary>
        private void SaveFileAs()
        {
            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                String fileName = this.saveFileDialog.FileName;
                // The pattern matches the characters after the last dot, or the whole name when
                // there is no dot, so it always succeeds: "plan.SVG" gives "SVG", which is
                // lowercased to "svg", while "plan" or "plan." fall through to the native save.
                Match m = Regex.Match(fileName, @"([^.]*)$", RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    // The demo notice is inserted into the model before any branch runs, so it
                    // appears in exports and in the native file alike.
                    PrintAd(this.activeDiagram);
                    switch (m.Value.ToLower())
                    {
                        case "svg":
                            ToSvg toSvg = new ToSvg();
                            // The SVG canvas is sized to the model's bounding rectangle with each
                            // dimension truncated to int, for example 640.7 by 480.2 becomes 640
                            // by 480.
                            RectangleF rec = this.activeDiagram.Model.GetBoundingRect();
                            Graphics graphics = toSvg.GetRealGraphics(new Size((int)rec.Width, (int)rec.Height));
                            this.activeDiagram.ExportDiagramToGraphics(graphics);
                            toSvg.Save(fileName);
                            break;
                        case "emf":
                            // A 1×1 bitmap is created only to get a device context that the
                            // metafile uses as its reference; the handle is released after the
                            // metafile and its graphics are disposed.
                            using (Bitmap bitmap = new Bitmap(1, 1))
                            {
                                using (Graphics graphics2 = Graphics.FromImage(bitmap))
                                {
                                    IntPtr hdc = graphics2.GetHdc();
                                    using (Metafile metafile = new Metafile(fileName, hdc))
                                    {
                                        using (Graphics graph = Graphics.FromImage(metafile))
                                        {
                                            this.activeDiagram.View.ExportDiagramToGraphics(graph);
                                        }
                                    }
                                    graphics2.ReleaseHdc(hdc);
                                }
                            }
                            break;

                        case "png":
                            // The raster formats all render the view to one image and differ only
                            // in the ImageFormat passed to Save.
                            using (Image image = this.activeDiagram.View.ExportDiagramAsImage(false))
                                image.Save(fileName, ImageFormat.Png);
                            break;

                        case "jpg":
                        case "jpeg":
                            using (Image image = this.activeDiagram.View.ExportDiagramAsImage(false))
                                image.Save(fileName, ImageFormat.Jpeg);
                            break;

                        case "tiff":
                            using (Image image = this.activeDiagram.View.ExportDiagramAsImage(false))
                                image.Save(fileName, ImageFormat.Tiff);
                            break;



                        case "gif":
                            using (Image image = this.activeDiagram.View.ExportDiagramAsImage(false))
                                image.Save(fileName, ImageFormat.Gif);
                            break;

                        case "bmp":
                            using (Image image = this.activeDiagram.View.ExportDiagramAsImage(false))
                                image.Save(fileName, ImageFormat.Bmp);
                            break;

						
						default:
                            // Only a native save that succeeded records the path as the diagram's
                            // file name; exports leave it unchanged, so a later SaveFile still
                            // targets the previous file.
							if (SaveFile(fileName))
								activeDiagram.Filename = fileName;
							break;
					}
					// After every branch, exports included, undo history is cleared; only a
					// successful native save (in SaveFile) marks the model unmodified, so an
					// exported or unsaved drawing still asks to be saved on close.
					this.activeDiagram.Model.HistoryManager.ClearHistory();
				}
			}
		}

         private void PrintAd(SchematicDiagram _activeDiagram)
        {
            // Applies only in demo mode: a text notice at font size 18 is added to the model.
            if (Registration.IsDemo)
            {
                TextNode textNode = new TextNode("Demo wersja programu. Kup program teraz, zadzwoń pod nr. +00 00 000 0000, albo napisz do nas: serwis@vendor.example");
                textNode.FontStyle.Size = 18;
                // The pin point is set to half the document width and height, passed through
                // ToPixel, and the text is sized to fit within that same half-page size.
                textNode.PinPoint = new PointF(ToPixel(_activeDiagram.Model.DocumentSize.Width / 2f), ToPixel(_activeDiagram.Model.DocumentSize.Height / 2f));
                textNode.SizeToText(new SizeF(ToPixel(_activeDiagram.Model.DocumentSize.Width / 2f), ToPixel(_activeDiagram.Model.DocumentSize.Height / 2f)));
                // Inserting at index Nodes.Count appends the node after all others, at the end of
                // the model's node list.
                _activeDiagram.Model.InsertChild(textNode, _activeDiagram.Model.Nodes.Count);
            }

        }
        /// <summary>
        /// Reuses the stored file name when there is one; an unnamed diagram goes through
        /// SaveFileAs, which may export instead of saving natively.
        /// </summary>
        private void SaveFile()
        {
            if (!string.IsNullOrEmpty(activeDiagram.Filename))
            {
                SaveFile(activeDiagram.Filename);
            }
            else
                SaveFileAs();
        }

        private bool SaveFile(string FileName)
        {
            FileStream oStream = null;
            bool saved = false;
            // For "a.sch" the data goes to "a.sch.tmp" first, so the real file is overwritten only
            // after serialization has finished.
            string tempFileName = FileName + ".tmp";

            try
            {
                oStream = SaveTmpFile(tempFileName, oStream);
                // The stream must be closed before File.Copy so the temporary file is complete and
                // no longer locked.
                oStream.Close();

                // Copying with overwrite set to true replaces the target; the model name then
                // becomes the file name without extension, "a" in the example.
                File.Copy(tempFileName, FileName, true);
                this.activeDiagram.Model.Name = Path.GetFileNameWithoutExtension(FileName);
                this.activeDiagram.Model.Modified = false;
                saved = true;
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, not rethrown, so Modified stays true and false is
                // returned when any step before it fails.
                Logger.LogAndDisplayError(ex);
            }
            finally
            {
                if (oStream != null)
                {
                    oStream.Close();
                    oStream.Dispose();
                }
            }

            // The temporary file is removed in its own try after either outcome, so a failed
            // delete is reported separately from the save.
            try
            {
                if (File.Exists(tempFileName)) File.Delete(tempFileName);
            }
            catch (Exception ex)
            {
                Logger.LogAndDisplayError(ex);
            }
            return saved;
        }

        /// <summary>
        /// The passed-in stream value is ignored and replaced by a new one; the returned stream is
        /// still open and the caller must close it. When serialization throws, the stream is
        /// closed before the exception leaves.
        /// </summary>
        private FileStream SaveTmpFile(string tempFileName, FileStream oStream)
        {
            oStream = new FileStream(tempFileName, FileMode.Create);
            if (oStream != null)
            {
                try
                {
                    this.activeDiagram.SaveBinary(oStream);
                }
                catch
                {
                    // The stream never reaches the caller, so it is closed here and the temporary
                    // file can be deleted.
                    oStream.Close();
                    throw;
                }
            }
            return oStream;
        }

        private void OpenDiagramFromFile(string filename)
        {
            // A null result from OpenDiagram leaves activeDiagram and the palette unchanged.
            SchematicDiagram diag = OpenDiagram(filename);
            if (diag != null)
            {
                activeDiagram = diag;
                this.documentExplorer.Update();

                // The synchronizer ties the palette group bar and history to the newly active
                // diagram and resets its active tool.
                new ClassActivePaletteSymbolSynchronizer(GroupPaletteHistory, paletteGroupBar, activeDiagram).ResetActiveTool();
                // Loading marks the model unmodified so that opening a file does not trigger a
                // save prompt.
                activeDiagram.Model.Modified = false;
                activeDiagram.Refresh();
            }
        }





        private void ShowNodePropertiesForm()
        {
            // The properties form is opened only when exactly one node is selected, and is shown
            // modeless with this window as owner.
            if (activeDiagram.View.SelectionList.Count == 1)
            {
                NodePropertiesForm nodePropertiesForm = new NodePropertiesForm(this.activeDiagram.View.SelectionList[0]);
                nodePropertiesForm.Show(this);
            }

        }

        private void ShowAutoNameForm()
        {
            if (this.activeDiagram.View.SelectionList.Count >= 0)
            {
                // The whole selection list is passed to the form, which is shown modeless with
                // this window as owner.
                AutoNameForm autoNameForm = new AutoNameForm(this.activeDiagram.View.SelectionList);
                autoNameForm.Show(this);
            }
        }

        #endregion
    }
}
