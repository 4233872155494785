/*
 * Tests the symbol palettes of the main window. It covers loading shipped and user palette files,
 * placing symbols by click or drag, the history of recent symbols, and reloading and hiding
 * palettes. Each test gets a fresh MainForm from Program.Start and reaches the palette bar, the
 * active drawing and the option controls through private fields. Place arms a symbol through the
 * bar, then feeds one mouse down and up at the same point to the drawing. Tests that touch user
 * palette files or saved settings undo those changes in a finally block.
 */
extern alias S2;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Xunit;
using static TestSupport;

public class PaletteTests : IDisposable
{
    readonly S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);

    public PaletteTests() { form.Show(); Pump(); }
    public void Dispose() { form.Dispose(); }

    PaletteGroupBar Bar { get { return Field<PaletteGroupBar>(form, "paletteGroupBar"); } }
    SchematicDiagram Diagram { get { return Field<SchematicDiagram>(form, "_activeDiagram"); } }

    /// <summary>Picks symbol <paramref name="i"/> of group <paramref name="group"/> and clicks the drawing once.</summary>
    void Place(int group, int i, int x = 300, int y = 300)
    {
        // SelectedItem picks the group by index, and that group's palette becomes
        // CurrentSymbolPalette. SelectNode then arms its i-th symbol.
        Bar.SelectedItem = group;
        Bar.SelectNode(Bar.CurrentSymbolPalette.Nodes[i]);
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        // A down and up at the same point is a click without a drag, so the armed symbol is placed
        // there.
        Call(Diagram, "OnMouseDown", e);
        Call(Diagram, "OnMouseUp", e);
        Pump();
    }

    [Fact]
    public void ShippedPalettesLoadFirstThenTheUsersButNotIgnoredOnes()
    {
        // The shipped Obwody.edp is copied into the user catalog twice, once under the name that
        // is then listed as ignored.
        string user = S2::Schematic2.Program.UserPalettesCatalog, shipped = Path.Combine(S2::Schematic2.Program.DefaultPalettesCatalog, "Obwody.edp");
        File.Copy(shipped, Path.Combine(user, "Moje.edp"), true);
        File.Copy(shipped, Path.Combine(user, "Pominiete.edp"), true);
        // Settings is reached by reflection on the program's assembly. IgnoredPalettes is the live
        // collection, so adding to it changes what LoadDefaultPalettes reads.
        object settings = typeof(S2::Schematic2.MainForm).Assembly.GetType("Schematic2.Properties.Settings").GetProperty("Default").GetValue(null);
        StringCollection ignored = (StringCollection)settings.GetType().GetProperty("IgnoredPalettes").GetValue(settings);
        ignored.Add("Pominiete.edp");
        try
        {
            Call(form, "LoadDefaultPalettes");
            List<string> files = Field<Dictionary<SymbolPalette, string>>(form, "loadedPalettes").Values.Select(Path.GetFileName).ToList();
            // The first four, the shipped palettes, are compared after sorting, so their order
            // among themselves is not checked. Moje.edp must follow them, and Pominiete.edp must
            // not appear.
            Assert.Equal(new[] { "Bezpieczniki.edp", "Gniazda.edp", "Obwody.edp", "Swiatlo.edp", "Moje.edp" }, files.Take(4).OrderBy(f => f).Concat(files.Skip(4)));
            // Four shipped palettes plus one user palette make five bar items.
            Assert.Equal(5, Bar.GroupBarItems.Count);
            Assert.Same(Bar.CurrentSymbolPalette, ((PaletteGroupView)Bar.GroupBarItems[Bar.SelectedItem].Client).Palette);
            Assert.Equal(new[] { "Pominiete.edp" }, ignored.Cast<string>());   // loading leaves the list as it was
        }
        finally
        {
            // The ignored entry and both copies are removed even when an assertion failed.
            ignored.Remove("Pominiete.edp");
            File.Delete(Path.Combine(user, "Moje.edp"));
            File.Delete(Path.Combine(user, "Pominiete.edp"));
        }
    }

    [Fact]
    public void APlacedSymbolComesAsManyCopiesAsCountedAndScaled()
    {
        // One plain placement records the symbol's unscaled width for comparison.
        Place(0, 0);
        Assert.Single(Diagram.Model.Nodes);
        float width = Diagram.Model.Nodes[0].Size.Width;
        // With a count of 3 and a scale of 2, the next click must add three copies at twice that
        // width: 1 + 3 = 4 nodes.
        Field<NumericUpDown>(form, "symbolsCount").Value = 3;
        Field<CheckBox>(form, "CheckBoxScaleElements").Checked = true;
        Field<NumericUpDown>(form, "numScale").Value = 2;
        Place(0, 0, 500, 500);
        Assert.Equal(4, Diagram.Model.Nodes.Count);
        Assert.All(Diagram.Model.Nodes.Cast<Node>().Skip(1), n => Assert.Equal(2 * width, n.Size.Width, 1));
        // Every copy keeps the symbol's name, which is Obwod 1f for symbol 0 of group 0.
        Assert.All(Diagram.Model.Nodes.Cast<Node>(), n => Assert.Equal("Obwod 1f", n.Name));
        Field<NumericUpDown>(form, "numScale").Value = 4;
        // The value 4 must be accepted and kept as set.
        Assert.Equal(4m, Field<NumericUpDown>(form, "numScale").Value);
    }

    [Fact]
    public void TheHistoryKeepsTheLastFiveSymbolsAndPlacesThem()
    {
        // Six placements: i / 3 and i % 3 pick symbols 0–2 of group 0, then 0–2 of group 1, each
        // at its own x.
        for (int i = 0; i < 6; i++)
            Place(i / 3, i % 3, 100 + 40 * i, 300);
        SymbolPalette history = Field<PaletteGroupView>(form, "GroupPaletteHistory").Palette;
        // Only five are kept, so the first symbol placed has dropped out.
        Assert.Equal(5, history.Nodes.Count);
        // Newest first: entry 0 is the last symbol placed, symbol 2 of group 1, which is the
        // palette the bar still shows.
        Assert.Same(Bar.CurrentSymbolPalette.Nodes[2], history.Nodes[0]);
        // Arming the oldest kept entry from the history view and clicking adds one node, the
        // seventh, with that entry's name.
        Field<PaletteGroupView>(form, "GroupPaletteHistory").SelectNode(history.Nodes[4]);
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 600, 600, 0);
        Call(Diagram, "OnMouseDown", e);
        Call(Diagram, "OnMouseUp", e);
        Assert.Equal(7, Diagram.Model.Nodes.Count);
        Assert.Equal(history.Nodes[4].Name, Diagram.Model.Nodes[6].Name);
    }

    [Fact]
    public void ADraggedSymbolIsDroppedAsManyCopiesAsCountedAndScaledAndAClickArmsPlacing()
    {
        // Count 2 and scale 3: a drop must add two copies at three times the symbol's width.
        Field<NumericUpDown>(form, "symbolsCount").Value = 2;
        Field<CheckBox>(form, "CheckBoxScaleElements").Checked = true;
        Field<NumericUpDown>(form, "numScale").Value = 3;
        var view = (PaletteGroupView)Bar.GroupBarItems[Bar.SelectedItem].Client;
        Node symbol = view.Palette.Nodes[1];
        // CellRect gives the symbol's cell in the view, so the mouse down lands on symbol 1.
        var cell = (System.Drawing.Rectangle)Call(view, "CellRect", 1);
        var first = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
        Call(view, "OnMouseDown", first);
        // BeginInvoke queues CancelDrag to run in the drag loop that OnMouseMove enters. Without
        // it OnMouseMove would wait for a real drop.
        form.BeginInvoke((Action)CancelDrag);   // runs inside the drag's message loop
        Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 25, cell.Y + 25, 0));
        Assert.Same(symbol, Bar.SelectedNode);   // the dragged symbol is the bar's selected one, not armed
        Assert.IsNotType<PaletteSymbolTool>(Diagram.Controller.ActiveTool);
        // The drop is delivered straight to the drawing, with the symbol wrapped in DragDropData
        // at 300,300.
        Call(Diagram, "OnDragDrop", new DragEventArgs(new DataObject(new DragDropData(symbol)), 0, 300, 300, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal(2, Diagram.Model.Nodes.Count);
        Assert.All(Diagram.Model.Nodes.Cast<Node>(), n => Assert.Equal(3 * symbol.Size.Width, n.Size.Width, 1));
        // A drop also puts the symbol first in the history.
        Assert.Same(symbol, Field<PaletteGroupView>(form, "GroupPaletteHistory").Palette.Nodes[0]);
        // A plain click on the same cell, with no move in between, arms the symbol tool.
        Call(view, "OnMouseDown", first);
        Call(view, "OnMouseUp", first);
        Assert.IsType<PaletteSymbolTool>(Diagram.Controller.ActiveTool);
    }

    /// <summary>Ends Mono's drag-and-drop loop as Escape does.</summary>
    static void CancelDrag()
    {
        // The drag handler is the static non-public field of type X11Dnd in XplatUIX11. It is
        // found by that type, and QueryContinue with Cancel ends its loop.
        var dnd = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
            .GetFields(BindingFlags.Static | BindingFlags.NonPublic).First(f => f.FieldType.Name == "X11Dnd").GetValue(null);
        Call(dnd, "QueryContinue", true, DragAction.Cancel);
    }

    /// <summary>
    /// Maps each loaded palette object to the file it was read from.
    /// </summary>
    Dictionary<SymbolPalette, string> Loaded { get { return Field<Dictionary<SymbolPalette, string>>(form, "loadedPalettes"); } }

    [Fact]
    public void ReloadReadsTheShownPaletteAgainFromItsFile()
    {
        SymbolPalette old = Bar.CurrentSymbolPalette;
        string file = Loaded[old];
        int count = Bar.GroupBarItems.Count;
        // Reload must swap in a new palette object with the same name and file, keep the number of
        // bar items, and drop the old object from the map.
        Call(form, "onContextMenuPaletteReload_Click", null, EventArgs.Empty);
        Assert.NotSame(old, Bar.CurrentSymbolPalette);
        Assert.Equal(old.Name, Bar.CurrentSymbolPalette.Name);
        Assert.Equal(file, Loaded[Bar.CurrentSymbolPalette]);
        Assert.Equal(count, Bar.GroupBarItems.Count);
        Assert.False(Loaded.ContainsKey(old));
    }

    [Fact]
    public void APaletteUntickedInOptionsLeavesTheBar()
    {
        int count = Bar.GroupBarItems.Count;
        try
        {
            // The options box is answered by unticking Obwody.edp in ListPalettes and pressing its
            // accept button.
            Modal.Run(() => Call(form, "onMainMenuOptionsPalettes_Click", null, EventArgs.Empty), f =>
            {
                CheckedListBox list = Field<CheckedListBox>(f, "ListPalettes");
                list.SetItemChecked(list.Items.IndexOf("Obwody.edp"), false);
                f.AcceptButton.PerformClick();
            });
            // The bar has one item fewer, and no loaded file has that name.
            Assert.Equal(count - 1, Bar.GroupBarItems.Count);
            Assert.DoesNotContain("Obwody.edp", Loaded.Values.Select(Path.GetFileName));
        }
        finally
        {
            // The ignored list is cleared and saved so the untick does not carry over into later
            // tests or runs.
            S2::Schematic2.Properties.Settings.Default.IgnoredPalettes = new StringCollection();
            S2::Schematic2.Properties.Settings.Default.Save();
        }
    }
}
