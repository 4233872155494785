/*
 * Tests the drawing tools and commands of the schematic program's real MainForm. Ui starts the
 * form with no arguments and reads its active diagram from a private field. It sends mouse input
 * by invoking Control's protected OnMouse methods on that diagram, so the diagram's own overrides
 * handle them. Each test wraps a Ui in a using block: ribbon handlers run through Click, shapes
 * are drawn with Drag or ClickPoints, and results are read from the model's node list, with Last
 * being the newest node. Dispose clears the model's Modified flag before closing the form, so the
 * close sees an unmodified drawing.
 */
extern alias S2;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Xunit;
using static TestSupport;
using SNode = Syncfusion.Windows.Forms.Diagram.Node;

/// <summary>The real MainForm with its one empty drawing, and mouse input sent to that drawing.</summary>
public class Ui : IDisposable
{
    public readonly S2::Schematic2.MainForm Form = S2::Schematic2.Program.Start(new string[0]);
    /// <summary>
    /// Read from the private field on each access. Dispose checks it for null.
    /// </summary>
    public SchematicDiagram D { get { return Field<SchematicDiagram>(Form, "_activeDiagram"); } }
    public NodeCollection Sel { get { return D.Controller.SelectionList; } }

    public Ui() { Form.Show(); Pump(); }
    /// <summary>
    /// Clearing Modified comes before Close, so the close sees an unmodified drawing.
    /// </summary>
    public void Dispose() { if (D != null) D.Model.Modified = false; Form.Close(); Form.Dispose(); }

    /// <summary>
    /// Handlers get a null sender unless one is passed, and always get EventArgs.Empty.
    /// </summary>
    public void Click(string handler, object sender = null) { Call(Form, handler, sender, EventArgs.Empty); }

    public void Mouse(string what, int x, int y, MouseButtons b = MouseButtons.Left, int clicks = 1)
    {
        // Looking the method up on Control and invoking it reaches the diagram's override through
        // virtual dispatch. The what argument completes the name, so "DoubleClick" calls
        // OnMouseDoubleClick.
        typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(D, new object[] { new MouseEventArgs(b, clicks, x, y, 0) });
    }

    public void Drag(params Point[] pts) { TestSupport.Drag(D, pts); }

    /// <summary>Clicks each point, then double-clicks the last one.</summary>
    public void ClickPoints(params Point[] pts)
    {
        // A drag through one point is a press, a move and a release at that point, which amounts
        // to a plain click.
        foreach (Point p in pts) Drag(p);
        // The last point then gets OnMouseDoubleClick with a click count of 2.
        Mouse("DoubleClick", pts[pts.Length - 1].X, pts[pts.Length - 1].Y, MouseButtons.Left, 2);
    }

    public PointF Screen(PointF model)
    {
        // Turns model coordinates into the diagram's client pixels, so tests can aim the mouse at
        // a model position.
        return (PointF)D.View.GetType().GetMethod("ModelToScreen", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(PointF) }, null)
            .Invoke(D.View, new object[] { model });
    }

    /// <summary>
    /// The node appended most recently, which is the one a tool has just drawn.
    /// </summary>
    public SNode Last { get { return D.Model.Nodes[D.Model.Nodes.Count - 1]; } }

    /// <summary>
    /// Keys go to the form's KeyDown handler with a null sender, as a shortcut would.
    /// </summary>
    public void Key(Keys k) { Call(Form, "onMainForm_KeyDown", null, new KeyEventArgs(k)); }

    public void Select(params SNode[] nodes)
    {
        // The selection is replaced, not extended.
        Sel.Clear();
        foreach (SNode n in nodes) Sel.Add(n);
    }

    /// <summary>
    /// Draws a rectangle by dragging w by h pixels from (x,y); the default is 60 by 40. It returns
    /// the new node.
    /// </summary>
    public SNode Rect(int x, int y, int w = 60, int h = 40)
    {
        Click("onButtonCustomRectangleTool_Click");
        Drag(new Point(x, y), new Point(x + w, y + h));
        return Last;
    }
}

public class ToolTests
{
    static Point P(int x, int y) { return new Point(x, y); }

    [Fact]
    public void TwoPointToolsDrawTheirLineWithTheRibbonWidthAndTheSplitButtonRepeatsTheLastTool()
    {
        using (var ui = new Ui())
        {
            // The width is set before the tool is chosen and must reach the new line.
            Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumLineWidth").Value = 3;
            ui.Click("onButtonCustomLineTool_Click");
            // All three points share y = 100, so the line is about 100 px long and has no height.
            ui.Drag(P(100, 100), P(150, 100), P(200, 100));
            var line = Assert.IsType<Line>(ui.Last);
            Assert.Equal(3f, line.LineStyle.LineWidth);
            Assert.Equal(2, line.Ports.Count);
            Assert.True(line.BoundingRectangle.Width > 20 && line.BoundingRectangle.Height < 1);
            // The line tool stays active after drawing.
            Assert.IsType<CustomLineTool>(ui.D.Controller.ActiveTool);
            // The pointer tool draws a line with a dart head, then hands control back to
            // SelectTool.
            ui.Click("onButtonCustomPointerTool_Click");
            ui.Drag(P(100, 200), P(200, 250));
            Assert.Equal(DecoratorShape.Dart, ((Line)ui.Last).HeadDecorator.DecoratorShape);
            Assert.IsType<SelectTool>(ui.D.Controller.ActiveTool);
            ui.Click("onButtonOrthogonalLine_Click");
            ui.Drag(P(100, 300), P(200, 350));
            Assert.IsType<OrthogonalConnector>(ui.Last);
            ui.Click("onButtonCustomBezierTool_Click");
            ui.Drag(P(100, 400), P(200, 450));
            Assert.IsType<BezierCurve>(ui.Last);
            ui.Click("onButtonSelectTool_Click");
            // After the select tool, the split button is expected to activate the orthogonal line
            // tool.
            ui.Click("onButtonLines_Click");
            Assert.IsType<CustomOrthogonalLineTool>(ui.D.Controller.ActiveTool);
            // Four nodes: the line, the pointer line, the orthogonal connector and the Bezier
            // curve.
            Assert.Equal(4, ui.D.Model.Nodes.Count);
            ui.Click("onButtonRuler_Click");
            // The ruler spans model x from 20 to 95 at y = 150, which is 75 mm. Its tag's Value
            // carries an " mm" suffix that is stripped before parsing, and the value is compared
            // at zero decimals.
            ui.Drag(Point.Round(ui.Screen(new PointF(20, 150))), Point.Round(ui.Screen(new PointF(95, 150))));
            Assert.Equal(75, double.Parse(((NodeTag)ui.Last.Tag).Value.Replace(" mm", "")), 0);   // a 75 mm ruler
        }
    }

    [Fact]
    public void ShapeToolsDrawInADraggedBoxOrThroughClickedPointsEndedByADoubleClick()
    {
        using (var ui = new Ui())
        {
            // The box drag ends 150 by 60 px from its start, a ratio of 2.5. The three clicked
            // points span 100 by 100, a ratio of 1.
            Action box = () => ui.Drag(P(100, 100), P(220, 140), P(250, 160)), points = () => ui.ClickPoints(P(100, 100), P(200, 100), P(200, 200));
            foreach (var t in new[] { Tuple.Create("CustomRectangleTool", typeof(Syncfusion.Windows.Forms.Diagram.Rectangle), box),
                Tuple.Create("CustomRoundRectTool", typeof(RoundRect), box), Tuple.Create("CustomEllipseTool", typeof(Ellipse), box),
                Tuple.Create("CustomSemiCircle", typeof(SemiCircle), box), Tuple.Create("CustomPolyLineTool", typeof(PolylineNode), points),
                Tuple.Create("CustomPolygonTool", typeof(Polygon), points), Tuple.Create("CustomCurveTool", typeof(CurveNode), points),
                Tuple.Create("ClosedCurveTool", typeof(ClosedCurveNode), points), Tuple.Create("CustomArcTool", typeof(SplineNode), points) })
            {
                // Counting before each tool proves that each tool adds exactly one node.
                int count = ui.D.Model.Nodes.Count;
                // Handler names follow the pattern "onButton" + tool + "_Click".
                ui.Click("onButton" + t.Item1 + "_Click");
                t.Item3();
                Assert.Equal(count + 1, ui.D.Model.Nodes.Count);
                Assert.IsType(t.Item2, ui.Last);
                RectangleF r = ui.Last.BoundingRectangle;
                float ratio = t.Item3 == box ? 2.5f : 1f;
                // The width-to-height ratio may range from 0.75 to 1.3 times the expected ratio;
                // for a box that is 1.875 to 3.25.
                Assert.InRange(r.Width / r.Height, ratio * 0.75f, ratio * 1.3f);
            }
            ui.Click("onButtonCustomPencilTool_Click");
            // A freehand pencil drag through four points gives a polyline.
            ui.Drag(P(300, 300), P(310, 320), P(330, 330), P(360, 335));
            Assert.IsType<PolylineNode>(ui.Last);
        }
    }

    [Fact]
    public void TextToolTypesInPlaceWithTheRibbonFontAndTheEditorFormatsSelectedText()
    {
        using (var ui = new Ui())
        {
            // Bold and size 20 are set before drawing, and the new text must take them.
            Field<KryptonRibbonGroupButton>(ui.Form, "ButtonTextBold").Checked = true;
            Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumericUpDownFontSize").Value = 20;
            ui.Click("onButtonTextTool_Click");
            ui.Drag(P(100, 100), P(300, 140));
            var text = Assert.IsType<TextNode>(ui.Last);
            // Dragging a box creates a TextNode and starts in-place editing in a single TextBox
            // hosted on the diagram.
            Assert.True(ui.D.Controller.TextEditor.IsEditing);
            TextBox box = Assert.Single(ui.D.Controls.OfType<TextBox>());
            box.Text = "Rozdzielnia";
            // Switching to the select tool and focusing the diagram ends editing and commits the
            // typed text.
            ui.Click("onButtonSelectTool_Click");
            ui.D.Focus();
            Pump();
            Assert.False(ui.D.Controller.TextEditor.IsEditing);
            Assert.Equal("Rozdzielnia", text.Text);
            Assert.True(text.FontStyle.Bold);
            Assert.Equal(Field<KryptonRibbonGroupComboBox>(ui.Form, "ComboBoxFontFamilies").Text, text.FontStyle.Family);
            Assert.Equal(20f, text.FontStyle.PointSize);
            ui.Select(text);
            // The button is checked first, then its click handler runs on the selected text.
            Field<KryptonRibbonGroupButton>(ui.Form, "ButtonTextItalic").Checked = true;
            ui.Click("onButtonTextItalic_Click");
            ui.Click("onButtonTextJustifyCenter_Click");
            // The size and colour changes take effect without any handler call.
            Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumericUpDownFontSize").Value = 12;
            Field<KryptonRibbonGroupColorButton>(ui.Form, "ButtonTextColor").SelectedColor = Color.Red;
            Assert.True(text.FontStyle.Italic);
            Assert.Equal(StringAlignment.Center, text.HorizontalAlignment);
            Assert.Equal(12f, text.FontStyle.PointSize);
            Assert.Equal(Color.Red.ToArgb(), text.FontColorStyle.Color.ToArgb());
            int count = ui.D.Model.Nodes.Count;
            ui.Click("onButtonTextTool_Click");
            ui.Drag(P(100, 300), P(300, 340));
            // Escape in a freshly created text box cancels it.
            Call(Assert.Single(ui.D.Controls.OfType<TextBox>()), "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.Equal(count, ui.D.Model.Nodes.Count);   // a new text cancelled leaves nothing
            SNode symbol = ui.Rect(400, 100);
            ui.Click("onButtonSelectTool_Click");
            ui.Select(text, symbol);
            // A point 2 mm inside the text's top-left corner.
            Point inText = Point.Round(ui.Screen(new PointF(text.BoundingRectangle.X + 2, text.BoundingRectangle.Y + 2)));
            ui.Drag(inText);
            // A click and then a double-click on the text keep both nodes selected and start
            // editing.
            ui.Mouse("DoubleClick", inText.X, inText.Y, MouseButtons.Left, 2);
            Assert.Equal(2, ui.Sel.Count);
            Assert.True(ui.D.Controller.TextEditor.IsEditing);
            // Shift pressed while editing must not rotate the selected symbol.
            ui.Key(Keys.ShiftKey);   // typing a capital letter into the symbol's text
            Assert.Equal(0f, symbol.RotationAngle);
        }
    }

    [Fact]
    public void ViewToolsPanZoomAndRotateAndARightClickGoesBackToSelect()
    {
        using (var ui = new Ui())
        {
            SNode r = ui.Rect(300, 300);
            ui.Click("onButtonZoomTool_Click");
            float zoom = ui.D.View.Magnification;
            // A single click with the zoom tool must raise the magnification.
            ui.Drag(P(400, 400));
            Assert.True(ui.D.View.Magnification > zoom);
            ui.Click("onButtonPanTool_Click");
            PointF before = ui.Screen(r.PinPoint);
            // Panning moves the rectangle's pin point on screen.
            ui.Drag(P(400, 400), P(350, 370), P(300, 350));
            Assert.NotEqual(before, ui.Screen(r.PinPoint));
            ui.Select(r);
            var list = Field<KryptonListBox>(ui.Form, "ListBoxTools");
            string tool = ui.D.Controller.ActiveTool.Name;
            // With no list item selected, the click leaves the active tool unchanged.
            ui.Click("onListBoxTools_Click");   // a click on the list's empty space
            Assert.Equal(tool, ui.D.Controller.ActiveTool.Name);
            // The item is matched by its text "RotateTool".
            list.SelectedItem = list.Items.Cast<object>().First(o => o.ToString() == "RotateTool");
            ui.Click("onListBoxTools_Click");
            Assert.Equal("RotateTool", ui.D.Controller.ActiveTool.Name);
            Point c = Point.Round(ui.Screen(r.PinPoint));
            // The drag starts 100 px right of the centre and ends 100 px below it, a quarter turn.
            // Only the size of the angle, between 80 and 100 degrees, is checked, not its sign.
            ui.Drag(new Point(c.X + 100, c.Y), new Point(c.X + 50, c.Y + 50), new Point(c.X, c.Y + 100));
            Assert.InRange(Math.Abs(r.RotationAngle), 80f, 100f);
            ui.Click("onButtonCustomEllipseTool_Click");
            // A right click on the navigator switches back to SelectTool.
            Call(ui.Form, "onDiagramNavigatorMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            Assert.IsType<SelectTool>(ui.D.Controller.ActiveTool);
        }
    }

    [Fact]
    public void ArrangeCommandsActOnTheSelectedNodes()
    {
        using (var ui = new Ui())
        {
            // Three rectangles of 60 by 40, 80 by 30 and 30 by 60 px, selected with a first.
            SNode a = ui.Rect(100, 100), b = ui.Rect(200, 160, 80, 30), c = ui.Rect(400, 200, 30, 60);
            ui.Select(a, b, c);
            // The left edges are checked against a's left edge.
            ui.Click("onButtonAlignLeft_Click");
            Assert.Equal(a.BoundingRectangle.Left, b.BoundingRectangle.Left, 2);
            Assert.Equal(a.BoundingRectangle.Left, c.BoundingRectangle.Left, 2);
            ui.Click("onButtonAlignMiddle_Click");
            // The vertical centres are checked against a's centre.
            Assert.Equal(a.BoundingRectangle.Top + a.BoundingRectangle.Height / 2, c.BoundingRectangle.Top + c.BoundingRectangle.Height / 2, 2);
            ui.Click("onButtonSameSize_Click");
            // The size is checked against a.
            Assert.Equal(a.Size.Width, c.Size.Width, 3);
            Assert.Equal(a.Size.Height, c.Size.Height, 3);
            // The selection is set again in the order a, b, c before spacing.
            ui.Select(a, b, c);
            ui.Click("onButtonSpaceDown_Click");
            // Spacing down leaves equal gaps between a, b and c.
            Assert.Equal(b.BoundingRectangle.Top - a.BoundingRectangle.Bottom, c.BoundingRectangle.Top - b.BoundingRectangle.Bottom, 2);
            ui.Select(a);
            // Z-order follows node order: bring to front moves a to the end of the list, and send
            // to back moves it to index 0.
            ui.Click("onButtonBringFront_Click");
            Assert.Same(a, ui.Last);
            ui.Click("onButtonSendBack_Click");
            Assert.Same(a, ui.D.Model.Nodes[0]);
            ui.Click("onButtonRotateRight_Click");
            Assert.Equal(90f, a.RotationAngle);
            ui.Select(a, b);
            // Grouping a and b leaves the group as the only selected node, with 2 nodes left in
            // the model. Ungrouping restores 3 nodes and no Group.
            ui.Click("onButtonGroup_Click");
            var g = Assert.IsType<Group>(Assert.Single(ui.Sel.Cast<SNode>()));
            Assert.Equal(2, g.ChildCount);
            Assert.Equal(2, ui.D.Model.Nodes.Count);
            ui.Click("onButtonUngroup_Click");
            Assert.Equal(3, ui.D.Model.Nodes.Count);
            Assert.DoesNotContain(ui.D.Model.Nodes.Cast<SNode>(), n => n is Group);
        }
    }

    [Fact]
    public void UndoRedoStepThroughToolsCommandsAndPropertyEditsAndKeysCopyCutPaste()
    {
        using (var ui = new Ui())
        {
            SNode r = ui.Rect(100, 100);
            ui.Select(r);
            ui.Click("onButtonRotateRight_Click");
            // Pumping lets queued messages run before the next step.
            Pump();
            // The new width applies to the selected rectangle.
            Field<KryptonRibbonGroupNumericUpDown>(ui.Form, "NumLineWidth").Value = 4;
            Assert.Equal(4f, ((PathNode)r).LineStyle.LineWidth);
            Pump();
            // Three undos, mixing Ctrl+Z and the quick access button, reverse the width, the
            // rotation and then the drawing. The node is read back from the model each time.
            ui.Key(Keys.Control | Keys.Z);
            Assert.Equal(1f, ((PathNode)ui.D.Model.Nodes[0]).LineStyle.LineWidth);
            ui.Click("onQATButtonUndo_Click");
            Assert.Equal(0f, ui.D.Model.Nodes[0].RotationAngle);
            ui.Key(Keys.Control | Keys.Z);
            Assert.Equal(0, ui.D.Model.Nodes.Count);
            // Two redos, one from Ctrl+Y and one from the button, restore the drawing and its
            // rotation.
            ui.Key(Keys.Control | Keys.Y);
            ui.Click("onQATButtonRedo_Click");
            Assert.Equal(1, ui.D.Model.Nodes.Count);
            Assert.Equal(90f, ui.D.Model.Nodes[0].RotationAngle);
            // After the redos the node is fetched again from the model before use.
            r = ui.D.Model.Nodes[0];
            ui.Select(r);
            ui.Key(Keys.Control | Keys.C);
            // Pasting adds a distinct node at a different location.
            ui.Key(Keys.Control | Keys.V);
            Assert.Equal(2, ui.D.Model.Nodes.Count);
            Assert.NotSame(r, ui.Last);
            Assert.NotEqual(r.BoundingRectangle.Location, ui.Last.BoundingRectangle.Location);
            ui.Select(r);
            // Cut removes the selected node and paste brings a node back.
            ui.Click("onQATButtonCut_Click");
            Assert.Equal(1, ui.D.Model.Nodes.Count);
            ui.Click("onQATButtonPaste_Click");
            Assert.Equal(2, ui.D.Model.Nodes.Count);
        }
    }
}
