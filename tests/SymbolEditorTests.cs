/*
 * Drives the symbol editor's main form through its private click handlers, which TestSupport finds
 * by name, and then checks the palettes, the symbols and the diagram. Each test gets its own form
 * from the constructor and closes it in Dispose. Any dialogs a handler raises are answered in
 * order by the Action<Form> callbacks passed to Run. The diagram and the palette bar are read from
 * private fields on every access, so they always reflect what the form holds at that moment.
 */
extern alias SE;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Xunit;
using static TestSupport;

public class SymbolEditorTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance of the test class for each test, so each test starts with a
    /// freshly started form.
    /// </summary>
    private readonly SE::SymbolEditor.FormMain form = SE::SymbolEditor.Program.Start();
    /// <summary>
    /// Read from the private field on each access rather than cached once.
    /// </summary>
    private Diagram diagram { get { return Field<Diagram>(form, "_activeDiagram"); } }
    private PaletteGroupBar bar { get { return Field<PaletteGroupBar>(form, "paletteGroupBar"); } }

    public SymbolEditorTests()
    {
        // Showing the form and pumping messages lets startup work finish before a test calls any
        // handler.
        form.Show();
        Pump();
    }

    public void Dispose()
    {
        // Closing runs under Modal.Run with no answers, and its result is not checked.
        Modal.Run(() => form.Close());
        form.Dispose();
    }

    private void Run(string handler, params Action<Form>[] answers)
    {
        // The handler is invoked with a null sender and EventArgs.Empty. Modal.Run returns a
        // sequence that is checked against the answers given: after skipping answers.Length
        // entries nothing may remain, so a handler that produces more entries than it was given
        // answers fails the test.
        Assert.Empty(Modal.Run(() => Call(form, handler, null, EventArgs.Empty), answers).Skip(answers.Length));
        Pump();
    }

    private void Open(string file, params Action<Form>[] more)
    {
        // The first answer fills in the open dialog. Any extra answers handle forms shown
        // afterwards, such as the refusal notice that the first test closes.
        Run("onButtonOpenFile_Click", new Action<Form>[] { f =>
        {
            // Matching the exact type and the DropDown style skips derived combo boxes and
            // drop-down lists. The path goes into the editable box, then the dialog's AcceptButton
            // is pressed.
            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)f.AcceptButton).PerformClick();
        } }.Concat(more).ToArray());
    }

    private static Node Box(float size)
    {
        // A square at (10,10) in millimetres: Box(20) is 20 by 20 mm, which the width checks
        // compare to one decimal place.
        return new Syncfusion.Windows.Forms.Diagram.Rectangle(10, 10, size, size, MeasureUnits.MillimetersRendering);
    }

    private void Drag(int x, int y, int x2, int y2) { TestSupport.Drag(diagram, new Point(x, y), new Point(x2, y2)); }

    /// <summary>
    /// These are the labels the first group's view shows, compared with the palette's node names to
    /// prove that the view follows renames.
    /// </summary>
    private string[] Items { get { return ((PaletteGroupView)bar.GroupBarItems[0].Client).GroupViewItems.Select(i => i.Text).ToArray(); } }

    [Fact]
    public void APaletteSavedAndOpenedAgainKeepsEachSymbolsEdits()
    {
        string file = Path.Combine(SE::SymbolEditor.Program.UserPalettesCatalog, "roundtrip.edp");
        // Deleting the file first means the File.Exists check below proves that the save wrote it.
        File.Delete(file);
        // The first answer names the palette and the second names its first symbol.
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "roundtrip"), Modal.Answer(DialogResult.OK, "first"));
        Node first = Box(20);
        // The one port at (5,5) is asserted again after reopening.
        first.Ports.Add(new ConnectionPoint { OffsetX = 5, OffsetY = 5 });
        diagram.Model.AppendChild(first);
        // After "second" is added, the diagram shows that symbol, so Box(30) belongs to it.
        Run("onButtonAddSymbol_Click", Modal.Answer(DialogResult.OK, "second"));
        diagram.Model.AppendChild(Box(30));
        Run("onButtonSave_Click", f => f.Close());
        Assert.True(File.Exists(file));

        Open(file);
        Assert.Equal(new[] { "first", "second" }, bar.CurrentSymbolPalette.Nodes.Cast<Node>().Select(n => n.Name));
        Assert.Equal(20, diagram.Model.Nodes[0].Size.Width, 1);   // the first symbol shows
        Assert.Empty(Modal.Run(() => bar.SelectNode(bar.CurrentSymbolPalette.Nodes[1])));   // unchanged: no question
        Pump();
        // Box(40) joins the Box(30) already in "second". After saving and reopening, that symbol
        // comes back as a Group of the two shapes.
        diagram.Model.AppendChild(Box(40));
        Run("onButtonSave_Click", f => f.Close());

        Open(file);
        NodeCollection symbols = bar.CurrentSymbolPalette.Nodes;
        Assert.Equal(2, symbols.Count);
        Assert.Equal("first", symbols[0].Name);
        Assert.Equal(20, symbols[0].Size.Width, 1);
        Assert.Single(symbols[0].Ports);
        Assert.Equal("second", symbols[1].Name);
        Assert.Equal(2, ((Group)symbols[1]).ChildCount);
        Assert.Empty(Modal.Run(() => new SE::SymbolEditor.Forms.NotificationForm("").ShowDialog()));   // no path: nothing shows

        // BinaryFormatter writes this palette straight over the saved file.
        var other = new SymbolPalette("other");   // a symbol tagged with a type no palette holds: the file is refused
        Node tagged = Box(10);
        tagged.Tag = new Version(1, 0);
        other.AppendChild(tagged);
        using (FileStream fs = File.Create(file))
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(fs, other);
        // Opening the overwritten file raises one extra form, which is closed, and leaves the bar
        // with no current palette.
        Open(file, f => f.Close());
        Assert.Null(bar.CurrentSymbolPalette);
        File.Delete(file);
    }

    [Fact]
    public void TheConnectionPortButtonAddsAPortWhereTheSymbolIsClicked()
    {
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "ports"), Modal.Answer(DialogResult.OK, "s"));
        Node box = Box(50);
        diagram.Model.AppendChild(box);
        Field<ToolStripButton>(form, "ButtonConnectionPort").Checked = true;
        // ModelToScreen is non-public and is chosen by its PointF overload.
        MethodInfo toScreen = diagram.View.GetType().GetMethod("ModelToScreen", BindingFlags.Instance | BindingFlags.NonPublic,
            null, new[] { typeof(PointF) }, null);
        // Model point (35,35) lies 25 mm inside the box's corner at (10,10) on each axis. The
        // asserted OffsetX range of 20 to 30 brackets 25, which leaves room for the cast of screen
        // coordinates to whole pixels.
        PointF p = (PointF)toScreen.Invoke(diagram.View, new object[] { new PointF(35, 35) });
        var e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
        // A press and a release at the same point make a click with no move.
        Call(diagram, "OnMouseDown", e);
        Call(diagram, "OnMouseUp", e);
        Assert.Single(box.Ports);
        Assert.InRange(box.Ports[0].OffsetX, 20, 30);
        // This handler is called without Modal, so it must show no dialog.
        Call(form, "onButtonClearConnections_Click", null, EventArgs.Empty);
        Assert.Empty(box.Ports);
    }

    [Fact]
    public void ASymbolLeftWithYesKeepsItsEditsAndIsRenamedAndDeleted()
    {
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "names"), Modal.Answer(DialogResult.OK, "a"));
        diagram.Model.AppendChild(Box(20));
        Run("onButtonAddSymbol_Click", Modal.Answer(DialogResult.OK, "b"));
        diagram.Model.AppendChild(Box(30));
        // Symbol "b" has unsaved edits, so exactly one question appears. Answering Yes stores
        // them, which the 30 mm width that follows proves.
        Assert.Single(Modal.Run(() => bar.SelectNode(bar.CurrentSymbolPalette.Nodes[0]), Modal.Answer(DialogResult.Yes)));
        Pump();
        Assert.Equal(30, bar.CurrentSymbolPalette.Nodes[1].Size.Width, 1);
        Assert.Equal(new[] { "a", "b" }, Items);
        // Symbol "a" is now current, so the rename applies to it.
        Run("onContextMenuEditorRename_Click", Modal.Answer(DialogResult.OK, "c"));
        Assert.Equal(new[] { "c", "b" }, bar.CurrentSymbolPalette.Nodes.Cast<Node>().Select(n => n.Name));
        Assert.Equal(new[] { "c", "b" }, Items);
        // Deleting the current symbol, with Yes to confirm, also clears the diagram.
        Run("onButtonDeleteSymbol_Click", Modal.Answer(DialogResult.Yes));
        Assert.Equal("b", Assert.Single(bar.CurrentSymbolPalette.Nodes.Cast<Node>()).Name);
        Assert.Empty(diagram.Model.Nodes);
        Assert.Empty(Modal.Run(() => bar.SelectNode(bar.CurrentSymbolPalette.Nodes[0])));   // nothing left to save: no question
        // The diagram now shows the 30 mm box saved in "b".
        Assert.Equal(30, diagram.Model.Nodes[0].BoundingRectangle.Width, 1);
    }

    [Fact]
    public void ToolsDrawInTheSymbolAndUndoRedoStepThroughIt()
    {
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "tools"), Modal.Answer(DialogResult.OK, "s"));
        // Each tool handler is followed by a drag given in screen pixels.
        Run("onButtonLineTool_Click");
        Drag(100, 100, 200, 100);
        Run("onButtonRectangle_Click");
        Drag(100, 150, 200, 200);
        Assert.IsType<Line>(diagram.Model.Nodes[0]);
        Assert.False(diagram.Model.Nodes[0].EnableCentralPort);
        Assert.IsType<Syncfusion.Windows.Forms.Diagram.Rectangle>(diagram.Model.Nodes[1]);
        // One undo from the button and one from Ctrl+Z, sent to the form's KeyDown handler, remove
        // both shapes. The single redo that follows restores only the line, the first shape drawn.
        Run("onButtonUndo_Click");
        Call(form, "FormMain_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.Z));
        Assert.Empty(diagram.Model.Nodes);
        Run("onButtonRedo_Click");
        Assert.IsType<Line>(Assert.Single(diagram.Model.Nodes));
    }

    [Fact]
    public void ThePropertiesWindowFollowsTheSelection()
    {
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "props"), Modal.Answer(DialogResult.OK, "s"));
        Node a = Box(20), b = Box(30);
        diagram.Model.AppendChild(a);
        diagram.Model.AppendChild(b);
        // Node a is selected before the window opens, so the window starts on a.
        diagram.View.SelectionList.Add(a);
        Run("onOpenPropertiesButton_Click");
        var window = Field<SE::SymbolEditor.Forms.FormProperties>(form, "formProperties");
        Assert.Same(a, window.Symbol);
        // Changing the selection alone, with no handler call, updates window.Symbol. An empty
        // selection gives null.
        diagram.View.SelectionList.Clear();
        Assert.Null(window.Symbol);
        diagram.View.SelectionList.Add(b);
        Assert.Same(b, window.Symbol);
        // A second click closes the window and clears the field.
        Run("onOpenPropertiesButton_Click");
        Assert.Null(Field<object>(form, "formProperties"));
    }

    [Fact]
    public void GridSpacingAndZoomSetTheView()
    {
        Run("onGridSpacing5_Click");
        Assert.Equal(new SizeF(5, 5), new SizeF(diagram.View.Grid.HorizontalSpacing, diagram.View.Grid.VerticalSpacing));
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "grid"), Modal.Answer(DialogResult.OK, "s"));
        Run("onButtonRectangle_Click");
        Drag(100, 100, 150, 150);   // the snap button is on from the start: the box lies on the 5 mm grid
        RectangleF box = diagram.Model.Nodes[0].BoundingRectangle;
        // Every edge must be a multiple of 5 to three decimals. For example, 12.3 rounds to 10 and
        // would fail.
        Assert.All(new[] { box.X, box.Y, box.Right, box.Bottom }, v => Assert.Equal(Math.Round(v / 5) * 5, v, 3));
        var zoom = Field<ToolStripComboBox>(form, "comboBoxZoom");
        zoom.SelectedItem = "200%";
        Assert.Equal(200, diagram.View.Magnification);
        // One wheel notch (delta 120) at 200% brings the view to 300%, and the combo box text
        // follows.
        Call(diagram, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
        Assert.Equal(300, diagram.View.Magnification);
        Assert.Equal("300%", zoom.Text);
    }
}
