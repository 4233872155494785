/*
 * Drives the main window's ribbon, context-menu and keyboard handlers by their method names and
 * checks the results on the Syncfusion model, view and nodes. Each test works inside its own Ui,
 * which the using block disposes at the end. Where the effect can only be seen in the drawing, the
 * test exports the diagram as a bitmap and counts matching pixels with Count. The last test has no
 * window at all and checks the label builder on a bare node.
 */
extern alias S2;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Xunit;
using static TestSupport;
using SNode = Syncfusion.Windows.Forms.Diagram.Node;

public class DiagramTests
{
    /// <summary>
    /// Counts pixels that match the predicate, sampling every second column and row. The result is
    /// about a quarter of the real pixel count: a 100×100 image gives 2,500 samples. The image must
    /// really be a Bitmap, or the cast throws.
    /// </summary>
    static int Count(Image img, Func<Color, bool> match)
    {
        var bmp = (Bitmap)img;
        int n = 0;
        for (int y = 0; y < bmp.Height; y += 2)
            for (int x = 0; x < bmp.Width; x += 2)
                if (match(bmp.GetPixel(x, y))) n++;
        return n;
    }

    [Fact]
    public void GridZoomRulersAndSnapChangeTheView()
    {
        using (var ui = new Ui())
        {
            var grid = ui.D.View.Grid;
            Assert.True(grid.Visible);
            Assert.Equal(5f, grid.HorizontalSpacing);
            // The dot style changes only the style, and the no-grid button hides the grid. Picking
            // a step size below makes the grid visible again and resets it to lines.
            ui.Click("onButtonGridStyleDots_Click");
            Assert.Equal(GridStyle.Point, grid.GridStyle);
            ui.Click("onButtonGridStyleNoGrid_Click");
            Assert.False(grid.Visible);
            ui.Click("onContextMenuGridStep2_5_Click");
            Assert.True(grid.Visible && grid.VerticalSpacing == 2.5f && grid.GridStyle == GridStyle.Line);
            Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumericUpDownGridStep").Value = 4;
            ui.Click("onButtonSetGridStep_Click");
            Assert.Equal(4f, grid.HorizontalSpacing);
            Field<KryptonRibbonGroupButton>(ui.Form, "ButtonSnapToGrid").Checked = true;
            ui.Click("onButtonSnapToGrid_Click");
            // With a 4-unit grid and snapping on, a rectangle asked for at X 101 must land on a
            // multiple of 4, such as 100.
            SNode r = ui.Rect(101, 103, 57, 41);
            Assert.Equal(0f, r.BoundingRectangle.X % 4f, 2);
            bool rulers = ui.D.ShowRulers;
            ui.Click("onButtonShowRulers_Click");
            Assert.NotEqual(rulers, ui.D.ShowRulers);
            var slider = Field<TrackBar>(ui.Form, "ZoomSlider");
            slider.Value = 150;
            ui.Click("onZoomSlider_Scroll");
            Assert.Equal(150f, ui.D.View.Magnification);
            // OnMouseWheel is protected, so it is called through reflection. A delta of -120 is
            // one notch down, and it takes magnification from 150 to 125.
            typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(ui.D, new object[] { new MouseEventArgs(MouseButtons.None, 0, 300, 300, -120) });
            Assert.Equal(125f, ui.D.View.Magnification);
            ui.Click("onButtonFitDocument_Click");
            // After fitting, the bottom of an A4 page (Y 297) must fall within the lower 30% of
            // the client area without running past it.
            PointF corner = ui.Screen(new PointF(210, 297));
            Assert.True(corner.Y <= ui.D.ClientSize.Height && corner.Y > ui.D.ClientSize.Height * 0.7f);
        }
    }

    [Fact]
    public void PageSizeRotationAndTheLockedTitleBlockOnItsOwnLayer()
    {
        using (var ui = new Ui())
        {
            Model m = ui.D.Model;
            // A new model starts with exactly these two layers, in this order. The title block is
            // later placed on layer 0.
            Assert.Equal(new[] { "TableAndBorders", "DefaultWorkLayer" }, Enumerable.Range(0, m.Layers.Count).Select(i => m.Layers[i].Name));
            ui.Click("onContextMenuPageSizeA0_Click");
            // A0 is 841 × 1189, so the logical size matches paper millimetres.
            Assert.Equal(new SizeF(841, 1189), m.LogicalSize);
            ui.Click("onContextMenuPageSizeA4_Click");
            ui.Click("onButtonRotatePage_Click");
            Assert.True(m.DocumentSize.Width > m.DocumentSize.Height);
            Field<KryptonRibbonGroupButton>(ui.Form, "ButtonPageTitle").Checked = true;
            ui.Click("onButtonPageTitle_Click");
            Layer title = m.Layers[0];
            // The title block is two nodes on layer 0: a border at index 0 and a table group at
            // index 1. The group must also be in the model and have more than six children.
            Assert.Equal(2, title.Nodes.Count);
            var table = Assert.IsType<Group>(title.Nodes[1]);
            Assert.True(m.Nodes.Contains(table) && table.ChildCount > 6);
            RectangleF border = title.Nodes[0].BoundingRectangle;
            // The border's width is checked against the rotated A4 width of 297: it must be over
            // 250 but less than the full sheet.
            Assert.True(border.Width > 250 && border.Width < 297);
            ui.Select(table);
            // The table is locked. Rotating it, deleting it and dragging from inside it change
            // nothing, so the model still holds exactly the border and the table.
            ui.Click("onButtonRotateRight_Click");
            ui.Key(Keys.Delete);
            Assert.Equal(0f, table.RotationAngle);
            Point inside = Point.Round(ui.Screen(new PointF(table.BoundingRectangle.X + 5, table.BoundingRectangle.Y + 5)));
            ui.Click("onButtonSelectTool_Click");
            ui.Drag(inside, new Point(inside.X - 60, inside.Y - 60));
            Assert.Equal(border, title.Nodes[0].BoundingRectangle);
            Assert.Equal(2, m.Nodes.Count);
        }
    }

    [Fact]
    public void StyleButtonsChangeHowTheSelectedShapeIsDrawn()
    {
        using (var ui = new Ui())
        {
            var r = (FilledPath)ui.Rect(200, 200, 200, 150);
            ui.Select(r);
            Func<Color, bool> red = c => c.R > 200 && c.G < 60 && c.B < 60;
            Func<Color, bool> green = c => c.G > 100 && c.R < 60 && c.B < 60;
            Field<ComponentFactory.Krypton.Toolkit.KryptonColorButton>(ui.Form, "ButtonFillColor").SelectedColor = Color.Red;
            // The baseline red count for the solid fill. The hatch later has to cut it to at most
            // three quarters, for example 1,500 if this is 2,000.
            int solid = Count(ui.D.View.ExportDiagramAsImage(false), red);
            Assert.True(solid > 500);
            Field<ComponentFactory.Krypton.Toolkit.KryptonColorButton>(ui.Form, "ButtonLineColor").SelectedColor = Color.Green;
            Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumLineWidth").Value = 5;
            Assert.True(Count(ui.D.View.ExportDiagramAsImage(false), green) > 100);
            var hatch = Field<KryptonRibbonGroupComboBox>(ui.Form, "FillingStyleComboBox");
            Pump();
            // The filling-style list is filled by its DropDown handler, so the handler is called
            // before a value is chosen.
            Call(ui.Form, "onFillingStyleComboBox_DropDown", hatch, EventArgs.Empty);
            hatch.SelectedValue = "LargeGrid";
            Assert.Equal(FillStyleType.HatchBrush, r.FillStyle.Type);
            int hatched = Count(ui.D.View.ExportDiagramAsImage(false), red);
            Assert.InRange(hatched, 20, solid * 3 / 4);
            Pump();
            // The node is read again from the model after undo. The checks then show that only the
            // hatch was undone, while the 5-wide line from before stays.
            ui.Key(Keys.Control | Keys.Z);   // undo takes back the hatch alone
            r = (FilledPath)ui.D.Model.Nodes[0];
            Assert.Equal(FillStyleType.Solid, r.FillStyle.Type);
            Assert.Equal(5f, r.LineStyle.LineWidth);
            ui.Select(r);
            ui.Click("onContextMenuItemsLineStyleDot_Click");
            Assert.NotEqual(System.Drawing.Drawing2D.DashStyle.Solid, r.LineStyle.DashStyle);
            // The no-foreground-filling button leaves the fill type Solid.
            ui.Click("onButtonNoForeFilling_Click");
            Assert.Equal(FillStyleType.Solid, r.FillStyle.Type);
        }
    }

    [Fact]
    public void RightClickMenuAndKeysRotateScaleLockAndGroupTheSelection()
    {
        using (var ui = new Ui())
        {
            SNode a = ui.Rect(100, 100, 80, 40), b = ui.Rect(300, 100);
            ui.Select(a);
            // +45 and +90 give 135. Then +180, -90 and -45 bring it to 315 + 180 - 135 = 180.
            ui.Click("onContextMenuRMBRotateP45_Click");
            ui.Click("onContextMenuRMBRotateP90_Click");
            Assert.Equal(135f, a.RotationAngle);
            ui.Click("onContextMenuRMBRotateP180_Click");
            ui.Click("onContextMenuRMBRotateM90_Click");
            ui.Click("onContextMenuRMBRotateM45_Click");
            // Adding 360 before the modulo also maps a negative angle such as -180 to 180.
            Assert.Equal(180f, (a.RotationAngle + 360) % 360);
            a.RotationAngle = 10;
            // The R key adds 45 degrees: 10 becomes 55. Shift then takes 55 to 90.
            ui.Key(Keys.R);
            Assert.Equal(55f, a.RotationAngle);
            ui.Key(Keys.ShiftKey | Keys.Shift);
            Assert.Equal(90f, a.RotationAngle);
            a.RotationAngle = 0;
            SizeF size = a.Size;
            ui.Click("onContextMenuRmbResizeDouble_Click");
            Assert.Equal(size.Width * 2, a.Size.Width, 2);
            // Starting from double width, two presses of 1 and one of 2 together give back the
            // original width.
            ui.Key(Keys.D1);
            ui.Key(Keys.D1);
            ui.Key(Keys.D2);
            Assert.Equal(size.Width, a.Size.Width, 2);
            // L takes away the right to change width, and K gives it back.
            ui.Key(Keys.L);
            Assert.False(a.EditStyle.AllowChangeWidth);
            ui.Key(Keys.K);
            Assert.True(a.EditStyle.AllowChangeWidth);
            ui.Click("onContextMenuRMBLock_Click");
            // After the menu lock, dragging from the node's pin point with the select tool leaves
            // its bounds unchanged.
            Point c = Point.Round(ui.Screen(a.PinPoint));
            ui.Click("onButtonSelectTool_Click");
            RectangleF before = a.BoundingRectangle;
            ui.Drag(c, new Point(c.X + 50, c.Y + 50));
            Assert.Equal(before, a.BoundingRectangle);
            ui.Select(a, b);
            // G joins the two selected nodes into one Group as the only top-level node. U splits
            // it back into two.
            ui.Key(Keys.G);
            Assert.IsType<Group>(Assert.Single(ui.D.Model.Nodes.Cast<SNode>()));
            ui.Key(Keys.U);
            Assert.Equal(2, ui.D.Model.Nodes.Count);
            ui.Click("onButtonCustomRectangleTool_Click");
            ui.Key(Keys.Escape);
            Assert.IsType<SelectTool>(ui.D.Controller.ActiveTool);
        }
    }

    [Fact]
    public void ClickingATextNodeSelectsItAndShowsItsFontInTheRibbon()
    {
        using (var ui = new Ui())
        {
            // The node covers 50–110 × 50–65 mm, so the point (80, 57) lies inside it.
            var text = new TextNode("Opis", new RectangleF(50, 50, 60, 15), MeasureUnits.Millimeter);
            text.FontStyle.PointSize = 22;
            text.FontStyle.Italic = true;
            ui.D.Model.AppendChild(text);
            Point at = Point.Round(ui.Screen(new PointF(80, 57)));
            ui.Click("onButtonSelectTool_Click");
            // Drag with a single point presses and releases at the same spot. The text node must
            // be the only selection, and the ribbon must show its 22 pt italic font.
            ui.Drag(at);
            Assert.Same(text, Assert.Single(ui.Sel.Cast<SNode>()));
            Assert.Equal(22m, Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumericUpDownFontSize").Value);
            Assert.True(Field<KryptonRibbonGroupButton>(ui.Form, "ButtonTextItalic").Checked);
        }
    }

    [Fact]
    public void TheStandardLabelShowsSymbolValueAndMeasurementPointUnderTheNode()
    {
        var node = new Syncfusion.Windows.Forms.Diagram.Rectangle(0, 0, 40, 20);
        node.Tag = new NodeTag { Symbol = "Q", SymbolNo = 2, Value = "16A", MeasurementPoint = "PP", MeasurementPointNo = 1, SymbolIsVisible = true, MeasPointIsVisible = true };
        var label = NodeLabel.CreateStandartNodeLabel(node);
        NodeLabel.AddLabelToNode(node, label);
        // The label joins the symbol and its number with a space, and separates that from the
        // value and the measurement point with semicolons. For a node 20 high, its offset Y is 40.
        Assert.Equal("Q 2;16A;PP 1", node.Labels[0].Text);
        Assert.Equal(40f, label.OffsetY);
    }
}
