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
    private readonly SE::SymbolEditor.FormMain form = SE::SymbolEditor.Program.Start();
    private Diagram diagram { get { return Field<Diagram>(form, "_activeDiagram"); } }
    private PaletteGroupBar bar { get { return Field<PaletteGroupBar>(form, "paletteGroupBar"); } }

    public SymbolEditorTests()
    {
        form.Show();
        Pump();
    }

    public void Dispose()
    {
        Modal.Run(() => form.Close());
        form.Dispose();
    }

    private void Run(string handler, params Action<Form>[] answers)
    {
        Assert.Empty(Modal.Run(() => Call(form, handler, null, EventArgs.Empty), answers).Skip(answers.Length));
        Pump();
    }

    private void Open(string file)
    {
        Run("onButtonOpenFile_Click", f =>
        {
            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)f.AcceptButton).PerformClick();
        });
    }

    private static IEnumerable<Control> All(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }

    private static Node Box(float size)
    {
        return new Syncfusion.Windows.Forms.Diagram.Rectangle(10, 10, size, size, MeasureUnits.MillimetersRendering);
    }

    [Fact]
    public void APaletteSavedAndOpenedAgainKeepsEachSymbolsEdits()
    {
        string file = Path.Combine(SE::SymbolEditor.Program.UserPalettesCatalog, "roundtrip.edp");
        File.Delete(file);
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "roundtrip"), Modal.Answer(DialogResult.OK, "first"));
        Node first = Box(20);
        first.Ports.Add(new ConnectionPoint { OffsetX = 5, OffsetY = 5 });
        diagram.Model.AppendChild(first);
        Run("onButtonAddSymbol_Click", Modal.Answer(DialogResult.OK, "second"));
        diagram.Model.AppendChild(Box(30));
        Run("onButtonSave_Click", f => f.Close());
        Assert.True(File.Exists(file));

        Open(file);
        Assert.Equal(new[] { "first", "second" }, bar.CurrentSymbolPalette.Nodes.Cast<Node>().Select(n => n.Name));
        Assert.Equal(20, diagram.Model.Nodes[0].Size.Width, 1);   // the first symbol shows
        Assert.Empty(Modal.Run(() => bar.SelectNode(bar.CurrentSymbolPalette.Nodes[1])));   // unchanged: no question
        Pump();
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
        File.Delete(file);
    }

    [Fact]
    public void TheConnectionPortButtonAddsAPortWhereTheSymbolIsClicked()
    {
        Run("onButtonNewPalette_Click", Modal.Answer(DialogResult.OK, "ports"), Modal.Answer(DialogResult.OK, "s"));
        Node box = Box(50);
        diagram.Model.AppendChild(box);
        Field<ToolStripButton>(form, "ButtonConnectionPort").Checked = true;
        MethodInfo toScreen = diagram.View.GetType().GetMethod("ModelToScreen", BindingFlags.Instance | BindingFlags.NonPublic,
            null, new[] { typeof(PointF) }, null);
        PointF p = (PointF)toScreen.Invoke(diagram.View, new object[] { new PointF(35, 35) });
        var e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
        Call(diagram, "OnMouseDown", e);
        Call(diagram, "OnMouseUp", e);
        Assert.Single(box.Ports);
        Assert.InRange(box.Ports[0].OffsetX, 20, 30);
        Call(form, "onButtonClearConnections_Click", null, EventArgs.Empty);
        Assert.Empty(box.Ports);
    }
}
