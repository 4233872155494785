/*
 * Exercises the main window's file handling from the user's side. Each test starts its own
 * MainForm through Program.Start and shows it, then works on the active drawing and the tab
 * navigator through the form's private fields. Handlers are called by name, and the modal boxes
 * they open are answered from a timer. The tests cover saving and reopening, closing with unsaved
 * changes, exporting pictures, new drawings and the bitmap tool. Every test gets its own temporary
 * folder, which Dispose deletes with all its contents after disposing the form.
 */
extern alias S2;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Xunit;
using static TestSupport;

public class FileTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets a fresh window and its own
    /// folder. Field initializers run before the constructor, so the form already exists when the
    /// constructor shows it.
    /// </summary>
    readonly S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);
    /// <summary>
    /// The GUID in the name keeps folders from repeated or parallel runs apart. FullName is kept so
    /// the tests can combine file names under it.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "s2-" + Guid.NewGuid())).FullName;

    public FileTests() { form.Show(); Pump(); }
    /// <summary>
    /// The folder is deleted recursively, so the files a test writes there need no cleanup of their
    /// own.
    /// </summary>
    public void Dispose() { form.Dispose(); Directory.Delete(dir, true); }

    /// <summary>
    /// This is read again on every access. After a new drawing, a close or an open it gives
    /// whichever drawing the form holds as active at that moment.
    /// </summary>
    SchematicDiagram Diagram { get { return Field<SchematicDiagram>(form, "_activeDiagram"); } }
    KryptonNavigator Navigator { get { return Field<KryptonNavigator>(form, "DiagramNavigator"); } }

    /// <summary>Answers the next modal box: clicks its button with <paramref name="text"/>, after typing <paramref name="fileName"/> in a file dialog.</summary>
    static void Answer(string text, string fileName = null)
    {
        // A timer is used instead of a direct call because a modal box blocks its caller inside
        // its own message loop. The tick runs in that loop every 300 ms until a modal form is
        // open.
        Timer t = new Timer { Interval = 300 };
        t.Tick += delegate
        {
            // LastOrDefault takes the modal form opened most recently. While none is open the tick
            // returns and waits for the next one.
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (box == null)
                return;
            // The timer is stopped and disposed on the first box it finds, so one Answer call
            // handles exactly one box.
            t.Stop();
            t.Dispose();
            // In a file dialog the name goes into the first editable combo box (DropDownStyle
            // DropDown) found among all nested controls.
            if (fileName != null)
                All(box).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            // Ampersands are removed because they mark mnemonic letters, so a button labelled
            // "&Save" matches "Save".
            All(box).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        };
        t.Start();
    }

    [Fact]
    public void ASavedDrawingOpensAgainWithLabelsGroupsAndTheTitleBlock()
    {
        // d keeps the original drawing so the test can check that reopening produced a different
        // object.
        SchematicDiagram d = Diagram;
        Node r = new Syncfusion.Windows.Forms.Diagram.Rectangle(10, 10, 30, 20) { Name = "R1" };
        r.Labels.Add(new Syncfusion.Windows.Forms.Diagram.Label(r, "L1"));
        d.Model.AppendChild(r);
        // A named group of two ellipses checks that groups come back with both children.
        d.Model.AppendChild(new Group(new NodeCollection { new Ellipse(60, 60, 10, 10), new Ellipse(80, 60, 10, 10) }) { Name = "G" });
        // Adds the title block. Its nodes are counted through Layers[0], so the file must keep
        // layer membership as well as the node list.
        Call(form, "ShowPageTitle", d);
        int count = d.Model.Nodes.Count, inTitle = d.Model.Layers[0].Nodes.Count;
        Assert.True(d.Model.Modified);
        string file = Path.Combine(dir, "a.edd");
        // Picks the non-public instance SaveFile that takes a single string path.
        form.GetType().GetMethod("SaveFile", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(form, new object[] { file });
        // Saving must clear Modified. Otherwise closing the tab next would ask to save and block
        // on a modal box.
        Assert.False(d.Model.Modified);
        Call(form, "CloseNavigatorPage", Navigator.SelectedPage);
        Assert.Empty(Navigator.Pages);

        // With no tabs left, opening the file must create exactly one tab, named after the file
        // without its extension ("a" for a.edd).
        Call(form, "OpenDiagramFromFile", file);
        SchematicDiagram o = Diagram;
        Assert.NotSame(d, o);
        Assert.Equal("a", Assert.Single(Navigator.Pages).Text);
        Assert.False(o.Model.Modified);
        Assert.Equal(count, o.Model.Nodes.Count);
        Assert.Equal(inTitle, o.Model.Layers[0].Nodes.Count);
        // Every node in the first layer must also be found in the model's node list.
        Assert.All(o.Model.Layers[0].Nodes.Cast<Node>(), n => Assert.Contains(n, o.Model.Nodes.Cast<Node>()));
        Assert.Equal("L1", o.Model.Nodes["R1"].Labels[0].Text);
        Assert.Equal(2, ((Group)o.Model.Nodes["G"]).ChildCount);
        Assert.Equal(d.Model.LogicalSize, o.Model.LogicalSize);
        // A drawing that was just opened starts unmodified, but a later edit must still set
        // Modified.
        o.Model.AppendChild(new Ellipse(0, 0, 5, 5));
        Assert.True(o.Model.Modified);
    }

    [Fact]
    public void ClosingTheProgramOrAModifiedTabAsksToSave()
    {
        // The ellipse marks the drawing modified, so closing the program or this tab asks whether
        // to save.
        Diagram.Model.AppendChild(new Ellipse(0, 0, 5, 5));
        KryptonPage page = Navigator.SelectedPage;
        // Answering Anuluj must cancel the program close: Cancel is set and the tab stays open.
        Answer("Anuluj");
        FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
        Call(form, "CloseProgram", form, closing);
        Assert.True(closing.Cancel);
        Assert.Contains(page, Navigator.Pages);
        closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
        Modal.Run(() => Call(form, "CloseProgram", form, closing), Modal.Answer(DialogResult.Yes));   // Yes, then the file dialog closed
        Assert.True(closing.Cancel);
        Assert.Contains(page, Navigator.Pages);
        // Saving into a folder that does not exist fails, so CloseNavigatorPage must return Cancel
        // and keep the tab.
        Diagram.Filename = Path.Combine(dir, "none", "a.edd");   // a folder that does not exist
        object saved = null;
        Modal.Run(() => saved = Call(form, "CloseNavigatorPage", page), Modal.Answer(DialogResult.Yes));
        Assert.Equal(DialogResult.Cancel, saved);
        Assert.Contains(page, Navigator.Pages);
        // Answering Nie closes the tab without saving, and the handler returns No.
        Answer("Nie");
        Assert.Equal(DialogResult.No, Call(form, "CloseNavigatorPage", page));
        Assert.DoesNotContain(page, Navigator.Pages);
    }

    [Fact]
    public void ExportToPngAndSvgShowsTheDrawingAndTheDemoNotice()
    {
        var r = new Syncfusion.Windows.Forms.Diagram.Rectangle(0, 0, 50, 50) { Name = "R" };
        // The thick border is what the SVG check below looks for near the left edge.
        r.LineStyle.LineWidth = 8;
        Diagram.Model.AppendChild(r);
        string file = Path.Combine(dir, "a.png");
        Answer("Save", file);
        Call(form, "SaveFileAs");
        // In demo mode the export adds a text node starting with "Demo". Single checks that
        // exactly one such node exists.
        Node notice = Diagram.Model.Nodes.Cast<Node>().Single(n => n is TextNode && ((TextNode)n).Text.StartsWith("Demo"));
        Assert.True(Diagram.Model.Modified);   // a picture is no saved drawing
        SizeF page = Diagram.Model.LogicalSize;   // the notice, set in pixels, sits at the page centre
        // Precision 0 compares after rounding to whole units, so each coordinate need only round
        // to the same whole number as the centre.
        Assert.Equal(page.Width / 2, notice.PinPoint.X, 0);
        Assert.Equal(page.Height / 2, notice.PinPoint.Y, 0);
        using (Bitmap b = new Bitmap(file))
            Assert.True(b.Width > 50 && b.Height > 50);

        Field<SaveFileDialog>(form, "saveFileDialog").FilterIndex = 5;   // JPEG file
        // The name is given without an extension; with the JPEG filter chosen, the file must
        // appear as b.jpeg.
        Answer("Save", Path.Combine(dir, "b"));
        Call(form, "SaveFileAs");
        using (Image b = Image.FromFile(Path.Combine(dir, "b.jpeg")))
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, b.RawFormat);

        file = Path.Combine(dir, "a.svg");
        Answer("Save", file);
        Call(form, "SaveFileAs");
        // The SVG carries the picture as base64 data. The capture runs up to the closing double
        // quote.
        string png = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(file), "base64,([^\"]+)").Groups[1].Value;
        using (Bitmap b = new Bitmap(new MemoryStream(Convert.FromBase64String(png))))
        {
            // A pixel counts as dark when its brightness is below 0.5.
            Func<int, int, bool> dark = (x, y) => b.GetPixel(x, y).GetBrightness() < 0.5f;
            // Column 8 must contain dark pixels from the border, while the outermost rows and
            // columns stay light.
            Assert.Contains(Enumerable.Range(0, b.Height), y => dark(8, y));
            Assert.DoesNotContain(Enumerable.Range(0, b.Height), y => dark(b.Width - 1, y) || dark(0, y));   // nothing cut off
            Assert.DoesNotContain(Enumerable.Range(0, b.Width), x => dark(x, b.Height - 1) || dark(x, 0));
        }
    }

    [Fact]
    public void AKeyActsOnceInEachNewDrawing()
    {
        // Two passes: in each new drawing, R must rotate the selected rectangle by exactly 45
        // degrees, not by a multiple.
        for (int i = 0; i < 2; i++)
        {
            Call(form, "onMainMenuNew_Click", null, EventArgs.Empty);
            Node r = new Syncfusion.Windows.Forms.Diagram.Rectangle(10, 10, 30, 20);
            Diagram.Model.AppendChild(r);
            Diagram.Controller.SelectionList.Add(r);
            Call(Navigator, "OnKeyDown", new KeyEventArgs(Keys.R));
            Assert.Equal(45f, r.RotationAngle);
        }
        // The starting drawing plus the two created by New.
        Assert.Equal(3, Navigator.Pages.Count);
    }

    [Fact]
    public void TheBitmapToolPlacesThePictureChosenInTheFileDialog()
    {
        string png = Path.Combine(dir, "a.png");
        // A 20 by 10 picture is written first so the placed node's image size can be compared with
        // it.
        using (Bitmap b = new Bitmap(20, 10))
            b.Save(png);
        Call(form, "onButtonBitmapTool_Click", null, EventArgs.Empty);
        MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0);
        Call(Diagram, "OnMouseDown", click);
        // Armed just before OnMouseUp, the call expected to show the Open dialog.
        Answer("Open", png);
        Call(Diagram, "OnMouseUp", click);
        BitmapNode node = Assert.IsType<BitmapNode>(Diagram.Model.Nodes.Cast<Node>().Single());
        Assert.Equal(new Size(20, 10), node.Image.Size);
    }
}
