/*
 * Drives the main form's menu commands that open dialogs, and answers those dialogs through Modal,
 * which handles forms as they appear while a modal command blocks. xUnit makes a new DialogTests
 * for each test, so every test starts a fresh form through Program.Start, and Dispose closes it.
 * Node lists are read back through Walk, which also reaches nodes inside groups. The
 * node-properties and auto-name forms return from their calls while still open, so those tests
 * find them in Application.OpenForms instead of going through Modal.
 */
extern alias S2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Xunit;
using static TestSupport;
using Diagram = Syncfusion.Windows.Forms.Diagram.Controls.Diagram;

/// <summary>Answers the modal boxes a command opens: each new form in turn goes to the next handler, later ones are closed.</summary>
static class Modal
{
    /// <summary>
    /// Forms already open before the command are marked as seen, so only forms the command opens
    /// are handled. The WinForms timer ticks on the UI thread while the command's modal loop runs
    /// messages. A command that returns without running any message loop therefore has none of its
    /// forms handled.
    /// </summary>
    public static List<string> Run(Action command, params Action<Form>[] handlers)
    {
        var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        var titles = new List<string>();
        int next = 0;
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (seen.Contains(f) || !f.Visible) continue;
                seen.Add(f);
                titles.Add(f.Text);
                // Handlers are used in order of appearance, one per new visible form. Any form
                // beyond them is closed, so an unexpected box cannot block the test.
                if (next < handlers.Length) handlers[next++](f);
                else f.Close();
            }
        };
        timer.Start();
        try { command(); }
        finally { timer.Dispose(); }
        return titles;
    }

    /// <summary>Types into the box's text field (when it has one) and closes it with the result.</summary>
    public static Action<Form> Answer(DialogResult result, string text = null)
    {
        // Text is typed only when both a text and a TextBox exist. Setting DialogResult on a form
        // shown modally closes it.
        return f =>
        {
            TextBox input = f.Controls.OfType<TextBox>().FirstOrDefault();
            if (text != null && input != null) input.Text = text;
            f.DialogResult = result;
        };
    }
}

public class DialogTests : IDisposable
{
    private readonly S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);
    /// <summary>
    /// The diagram is looked up through reflection each time, so it is always the form's current
    /// active diagram.
    /// </summary>
    private Diagram diagram { get { return (Diagram)form.GetType().GetProperty("activeDiagram", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form); } }

    public DialogTests()
    {
        form.Show();
        Pump();
    }

    public void Dispose()
    {
        // The modified flag is cleared before closing, and Modal.Run closes any box that closing
        // still opens.
        diagram.Model.Modified = false;
        Modal.Run(() => form.Close());
        form.Dispose();
    }

    private static Node Symbol(string symbol)
    {
        var node = new Syncfusion.Windows.Forms.Diagram.Rectangle(10, 10, 20, 20);
        node.Tag = new NodeTag { Symbol = symbol, SymbolIsVisible = true };
        return node;
    }

    /// <summary>
    /// Walks depth-first and yields each group before its children. For a group holding B and C, it
    /// yields the group, then B, then C.
    /// </summary>
    private static IEnumerable<Node> Walk(IEnumerable<Node> nodes)
    {
        foreach (Node n in nodes)
        {
            yield return n;
            if (n is Group)
                foreach (Node c in Walk(((Group)n).Nodes.Cast<Node>())) yield return c;
        }
    }

    private List<Node> RunWizard(Action<Form> fill)
    {
        int before = diagram.Model.Nodes.Count;
        // The handler fills the dialog, runs its OK handler, then sets DialogResult to close it.
        // The nodes returned are those appended after the count taken first, plus everything
        // inside them.
        var titles = Modal.Run(() => Call(form, "onMainMenuDrawWizard_Click", null, EventArgs.Empty), f =>
        {
            fill(f);
            Call(f, "ButtonOK_Click", null, EventArgs.Empty);
            f.DialogResult = DialogResult.OK;
        });
        // A second title would mean a further box, such as an error, opened after the wizard.
        Assert.Single(titles);   // no error box
        return Walk(diagram.Model.Nodes.Cast<Node>().Skip(before)).ToList();
    }

    [Fact]
    public void DrawWizardDrawsARoomAndASwitchboardFromTheDialogsDrawing()
    {
        List<Node> room = RunWizard(f =>
        {
            Field<NumericUpDown>(f, "numLightOutletCount").Text = "6";   // typed, not committed with Enter
            Field<NumericUpDown>(f, "numOnePhaseSocketCount").Value = 4;
            Field<List<string>>(f, "custom").Add("Obwody.edp;Obwod 1f;1;");
        });
        Assert.Equal(4, room.Count(n => n.Name == "Wypust oswietleniowy"));
        Assert.True(room.Count(n => n.Name == "Gniazdo wtykowe instalacyjne") >= 6);
        Assert.Single(room, n => n.Name == "Obwod 1f");
        RectangleF page = new RectangleF(PointF.Empty, diagram.Model.LogicalSize);   // walls drawn in pixels fit the page
        // The first new node is expected to span 50–70% of the page width, and every node must lie
        // within the page.
        Assert.InRange(room[0].BoundingRectangle.Width / page.Width, 0.5, 0.7);
        Assert.All(room, n => Assert.True(page.Contains(n.BoundingRectangle)));

        List<Node> board = RunWizard(f =>
        {
            Field<RadioButton>(f, "RadioSwitch").Checked = true;
            Field<NumericUpDown>(f, "numOnePhaseSwitches").Value = 3;
            Field<NumericUpDown>(f, "numThreePhaseSwitches").Value = 2;
            // Three one-phase and two three-phase switches, with the second three-phase type, give
            // three and two of the matching names.
            Field<ComboBox>(f, "comboThreePhaseType").SelectedIndex = 1;
        });
        Assert.Equal(3, board.Count(n => n.Name == "Obwod 1f"));
        Assert.Equal(2, board.Count(n => n.Name == "S xx3"));

        // Nothing asked for still gives a room's walls.
        Assert.NotEmpty(RunWizard(f => { }));
    }

    /// <summary>The second column of the export table's rows, read while the dialog is open.</summary>
    private List<string> ExportTable()
    {
        List<string> names = null;
        // The rows are read inside the handler because the dialog's grid is only reachable while
        // it is open. If no form opens, the result stays null.
        Modal.Run(() => Call(form, "onMainMenuExport_Click", null, EventArgs.Empty), f =>
        {
            names = Field<DataGridView>(f, "grid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList();
            f.Close();
        });
        return names;
    }

    [Fact]
    public void ExportListsOneRowPerTaggedElement()
    {
        Assert.Empty(ExportTable());
        diagram.Model.AppendChild(Symbol("A"));
        diagram.Model.AppendChild(new Syncfusion.Windows.Forms.Diagram.Rectangle(0, 0, 5, 5));
        var group = new Group(new NodeCollection());
        group.AppendChild(Symbol("B"));
        group.AppendChild(Symbol("C"));
        diagram.Model.AppendChild(group);

        // The untagged rectangle gets no row. The group's children are listed in order, and the
        // group itself is not.
        Assert.Equal(new[] { "A", "B", "C" }, ExportTable());
    }

    [Fact]
    public void AutoNameNumbersTheSelectedSymbolsFromTheStart()
    {
        Node[] nodes = { Symbol("W"), Symbol("W"), Symbol("W") };
        foreach (Node n in nodes)
        {
            diagram.Model.AppendChild(n);
            diagram.View.SelectionList.Add(n);
        }
        Call(form, "ShowAutoNameForm");
        Form auto = Application.OpenForms.OfType<S2::Schematic2.Forms.AutoNameForm>().Single();
        Call(auto, "ButtonOK_Click", null, EventArgs.Empty);
        // The three same-symbol nodes are numbered 1 to 3 in selection order, and OK hides the
        // form.
        Assert.Equal(new[] { "W 1", "W 2", "W 3" }, nodes.Select(n => ((PathNode)n).Labels[0].Text.Trim()));
        Assert.False(auto.Visible);
    }

    [Fact]
    public void PageMarginsHandsTheEditedMarginsToThePage()
    {
        Margins before = diagram.View.PageSettings.Margins;
        Modal.Run(() => Call(form, "onButtonPageMargins_Click", null, EventArgs.Empty), f =>
        {
            Field<NumericUpDown>(f, "numLeft").Value = 20;
            Call(f, "ButtonOK_Click", null, EventArgs.Empty);
            f.DialogResult = DialogResult.OK;
        });
        Margins after = diagram.View.PageSettings.Margins;
        // 20 mm is 20 / 25.4 × 100 = 78.74 hundredths of an inch, which becomes 79.
        Assert.Equal(79, after.Left);   // 20 mm in hundredths of an inch
        Assert.Equal(before.Top, after.Top);
    }

    [Fact]
    public void RegistrationStaysInDemoModeAndKeepsTheTitle()
    {
        string title = form.Text;
        // Exactly one box opens. Afterwards Program.Dmk is still true and the window title is
        // unchanged.
        var titles = Modal.Run(() => Call(form, "onMainMenuRegistration_Click", null, EventArgs.Empty));
        Assert.Single(titles);
        Assert.True(S2::Schematic2.Program.Dmk);
        Assert.Equal(title, form.Text);
    }

    [Fact]
    public void NodePropertiesOkPutsSymbolValueAndMeasurementPointIntoTheTagAndTheLabel()
    {
        Node node = new Syncfusion.Windows.Forms.Diagram.Rectangle(10, 10, 20, 20);
        diagram.Model.AppendChild(node);
        diagram.View.SelectionList.Add(node);
        Call(form, "onContextMenuRMBNodeProperties_Click", null, EventArgs.Empty);
        Form f = Application.OpenForms.OfType<S2::Schematic2.Forms.NodePropertiesForm>().Single();
        Field<TextBox>(f, "TextBoxSymbol").Text = "R";
        Field<NumericUpDown>(f, "numSymbolNo").Value = 2;
        Field<TextBox>(f, "TextBoxValue").Text = "10k";
        Field<TextBox>(f, "TextBoxMeasPoint").Text = "T1";
        foreach (string box in new[] { "CheckBoxSymbolIsVisible", "CheckBoxValueIsVisible", "CheckBoxMeasPointVisible" })
            Field<CheckBox>(f, box).Checked = true;
        Call(f, "ButtonOK_Click", null, EventArgs.Empty);
        NodeTag tag = (NodeTag)node.Tag;
        Assert.Equal(new object[] { "R", 2, "10k", "T1" }, new object[] { tag.Symbol, tag.SymbolNo, tag.Value, tag.MeasurementPoint });
        Assert.Equal("R 2;10k;T1", ((PathNode)node).Labels[0].Text.Trim());
        // OK writes the fields into the tag, builds the label text from them, and sets the node's
        // name to the measurement point.
        Assert.Equal("T1", node.Name);
    }

    [Fact]
    public void HelpShowsTheHotkeysTheAboutBoxAndTheUpdateCheck()
    {
        int hotkeys = 0;
        string about = null, update = null;
        Modal.Run(() => Call(form, "onMainMenuHotkeys_Click", null, EventArgs.Empty), f => { hotkeys = f.Controls.OfType<DataGridView>().Single().Rows.Count; f.Close(); });
        // The about and update boxes keep their text in the private field msgbox_text, which is
        // read while the box is open.
        Modal.Run(() => Call(form, "MainMenuAbout_Click", null, EventArgs.Empty), f => { about = Field<string>(f, "msgbox_text"); f.Close(); });
        Modal.Run(() => Call(form, "onMainMenuUpdate_Click", null, EventArgs.Empty), f => { update = Field<string>(f, "msgbox_text"); f.Close(); });
        Assert.Equal(15, hotkeys);
        Assert.Contains(S2::Registration.GetFullInfo(), about);
        Assert.Contains(Application.ProductVersion, update);
    }

    [Fact]
    public void PrintingDrawsThePageInsideItsMarginsWithTheDemoNotice()
    {
        // 157 is 40 mm (40 / 25.4 × 100 = 157.5), and 39 is 10 mm (39.4).
        diagram.View.PageSettings.Margins = new Margins(157, 39, 39, 39);   // 40 and 10 mm
        diagram.Model.AppendChild(new Syncfusion.Windows.Forms.Diagram.Rectangle(0, 0, 20, 20, MeasureUnits.Millimeter));
        // A4 is 8.27 × 11.69 inches, so at 100 pixels an inch the page is 827 × 1169.
        var page = new Bitmap(827, 1169);   // A4 at a hundredth of an inch a pixel
        // The first handler confirms the print dialog. The second takes the preview dialog and
        // prints one page into the bitmap by hand. BeginPrint runs first, with a PrintEventArgs
        // built through its non-public constructor.
        Modal.Run(() => Call(form, "onContextMenuPrint_Click", null, EventArgs.Empty), Modal.Answer(DialogResult.OK), f =>
        {
            PrintDocument doc = ((PrintPreviewDialog)f).Document;
            var print = (PrintEventArgs)Activator.CreateInstance(typeof(PrintEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { PrintAction.PrintToPrinter }, null);
            Call(form, "printDoc_BeginPrint", doc, print);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                var sheet = new System.Drawing.Rectangle(0, 0, page.Width, page.Height);
                Call(doc, "OnPrintPage", new PrintPageEventArgs(g, sheet, sheet, doc.DefaultPageSettings));
            }
            f.Close();
        });
        var dark = new List<Point>();
        for (int y = 0; y < page.Height; y += 2)
            for (int x = 0; x < page.Width; x += 2)
                if (page.GetPixel(x, y).GetBrightness() < 0.5f) dark.Add(new Point(x, y));
        // Dark pixels in the upper half come from the rectangle. Their left and top edges must sit
        // at the 157 and 39 margins, give or take the two-pixel sampling.
        var upper = dark.Where(p => p.Y < page.Height / 2).ToList();
        Assert.InRange(upper.Min(p => p.X), 153, 159);   // the page starts at the margins
        Assert.InRange(upper.Min(p => p.Y), 36, 41);
        // At full scale, 20 mm would be about 79 pixels. The 210 mm page is fitted into 827 - 157
        // - 39 = 631 pixels, a scale of about 0.76, which gives about 60.
        Assert.InRange(upper.Max(p => p.X) - upper.Min(p => p.X), 60, 80);   // 20 mm, the page fitted into the margins
        Assert.Contains(dark, p => p.Y > page.Height / 2);   // the demo notice
        // Printing must leave the margins as set.
        Assert.Equal(new Margins(157, 39, 39, 39), diagram.View.PageSettings.Margins);
    }
}
