extern alias S2;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using Schematic2.Common.Classes;
using Xunit;
using static TestSupport;

/// <summary>
/// Drives the Krypton stand-in inside the real Schematic2 window as a user does: real X clicks and
/// key presses (xdotool), with modal boxes answered from a timer.
/// </summary>
public class KryptonTests : IDisposable
{
    private static Exception thrown;
    private readonly S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);
    private System.Windows.Forms.Timer answer;

    // A handler that throws fails the test instead of leaving Mono to end the program.
    static KryptonTests() { Application.ThreadException += (s, e) => thrown = e.Exception; }

    public KryptonTests()
    {
        form.Show();
        Settle();
    }

    public void Dispose()
    {
        answer?.Dispose();
        foreach (KryptonPage page in Field<KryptonNavigator>(form, "DiagramNavigator").Pages)
            ((SchematicDiagram)page.Controls[0]).Model.Modified = false;
        form.Close();
        form.Dispose();
    }

    private SchematicDiagram Active => Field<SchematicDiagram>(form, "_activeDiagram");

    [Fact]
    public void DrawingTabsFollowNewDrawingsAndClicks()
    {
        var navigator = Field<KryptonNavigator>(form, "DiagramNavigator");
        SchematicDiagram first = Active;
        // Application button, then the first entry of its menu (New).
        ToolStrip strip = Field<KryptonRibbon>(form, "kryptonRibbon").Controls.OfType<ToolStrip>().First();
        Click(strip, Center(strip.Items[0].Bounds));
        Xdo("key Down Return");
        Assert.Equal(2, navigator.Pages.Count);
        Assert.Same(navigator.Pages[1], navigator.SelectedPage);
        Assert.Same(navigator.Pages[1].Controls[0], Active);

        // A click on the first tab selects it and SelectedPageChanged makes its drawing the active one.
        Control bar = navigator.Controls[0];
        Click(bar, new Point(8, bar.Height / 2));
        Assert.Same(navigator.Pages[0], navigator.SelectedPage);
        Assert.Same(first, Active);
    }

    [Fact]
    public void PageButtonRenamesTheDrawingWithTheTypedName()
    {
        var navigator = Field<KryptonNavigator>(form, "DiagramNavigator");
        Control bar = navigator.Controls[0];
        // The page's own button (left of the close button) opens ContextMenuPage with Rename.
        var renameAt = new Point(bar.Width - 5 - (bar.Font.Height + 8), bar.Height / 2);
        Answer(DialogResult.OK, "Rozdzielnica");
        Click(bar, renameAt);
        Xdo("key Down Return");
        Assert.Equal("Rozdzielnica", navigator.SelectedPage.Text);
        Assert.Equal("Rozdzielnica", Active.Model.Name);
    }

    [Fact]
    public void WithTheLastDrawingClosedKeysAndCommandsDoNothing()
    {
        var navigator = Field<KryptonNavigator>(form, "DiagramNavigator");
        Control bar = navigator.Controls[0];
        Click(bar, new Point(bar.Width - (bar.Font.Height + 8) / 2, bar.Height / 2));
        Assert.Equal(0, navigator.Pages.Count);
        Xdo("key r v g u 1 2 l k ctrl+c");
        foreach (string handler in new[] { "onZoomSlider_Scroll", "onButtonLineStyles_Click", "onMainMenuExport_Click" })
            Call(form, handler, null, EventArgs.Empty);
        Assert.Empty(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
    }

    private static Point Center(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);

    private static void Click(Control control, Point at)
    {
        Point p = control.PointToScreen(at);
        Xdo($"mousemove {p.X} {p.Y} click 1");
    }

    /// <summary>Runs xdotool, then lets the window handle what it did (modal boxes included).</summary>
    private static void Xdo(string args)
    {
        using (Process xdo = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            xdo.WaitForExit();
        Settle();
    }

    /// <summary>Runs a real message loop for a while: Mono hands key presses to an open menu only there, not in DoEvents.</summary>
    private static void Settle()
    {
        var loop = new ApplicationContext();
        var timer = new System.Windows.Forms.Timer { Interval = 400 };
        timer.Tick += (s, e) =>
        {
            timer.Dispose();
            loop.ExitThread();
        };
        timer.Start();
        Application.Run(loop);
        Exception failure = thrown;
        thrown = null;
        if (failure != null)
            throw new InvalidOperationException("A handler failed", failure);
    }

    /// <summary>Answers the next modal box: types the text into its text box, then presses the button with that result.</summary>
    private void Answer(DialogResult button, string text = null)
    {
        answer?.Dispose();
        answer = new System.Windows.Forms.Timer { Interval = 50 };
        answer.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (box == null)
                return;
            answer.Stop();
            TextBox input = box.Controls.OfType<TextBox>().FirstOrDefault();
            if (input != null && text != null)
                input.Text = text;
            Button pressed = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == button);
            if (pressed != null)
                pressed.PerformClick();
            else
                box.Close();
        };
        answer.Start();
    }
}
