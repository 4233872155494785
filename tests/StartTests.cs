extern alias S2;
extern alias SE;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Xunit;
using static TestSupport;

public class StartTests
{
    [Fact]
    public void Schematic2OpensOneEmptyA4DrawingWithTheRibbonInDemoMode()
    {
        S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);
        try
        {
            form.Show();
            Pump();
            Assert.Matches(@"^Schematic2 [0-9.]+ Demo$", form.Text);
            Assert.Equal(3, Field<KryptonRibbon>(form, "kryptonRibbon").RibbonTabs.Count);
            KryptonNavigator navigator = Field<KryptonNavigator>(form, "DiagramNavigator");
            Assert.Single(navigator.Pages);
            SchematicDiagram diagram = (SchematicDiagram)navigator.SelectedPage.Controls[0];
            Assert.Equal(new SizeF(210, 297), diagram.Model.LogicalSize);
            Assert.Equal(0, diagram.Model.Nodes.Count);
        }
        finally
        {
            form.Close();
            form.Dispose();
        }
    }

    [Fact]
    public void SymbolEditorOpensWithItsToolbarAndPaletteBar()
    {
        SE::SymbolEditor.FormMain form = SE::SymbolEditor.Program.Start();
        try
        {
            form.Show();
            Pump();
            Assert.True(Field<System.Windows.Forms.ToolStrip>(form, "toolStrip").Items.Count > 10);
            Assert.NotNull(Field<PaletteGroupBar>(form, "paletteGroupBar"));
            Assert.False(string.IsNullOrEmpty(Field<System.Windows.Forms.ToolStrip>(form, "toolStrip").Items[0].Text));
        }
        finally
        {
            form.Close();
            form.Dispose();
        }
    }

    [Fact]
    public void ADrawingNamedOnTheCommandLineOpensInItsOwnTab()
    {
        string file = Path.Combine(Path.GetTempPath(), "s2-" + Guid.NewGuid() + ".edd");
        SchematicDiagram saved = new SchematicDiagram();
        saved.Model.AppendChild(new Syncfusion.Windows.Forms.Diagram.Ellipse(10, 10, 20, 20));
        using (FileStream s = File.Create(file))
            saved.SaveBinary(s);
        S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new[] { file });
        try
        {
            KryptonNavigator navigator = Field<KryptonNavigator>(form, "DiagramNavigator");
            Assert.Equal(2, navigator.Pages.Count);
            Assert.Equal(Path.GetFileNameWithoutExtension(file), navigator.SelectedPage.Text);
            SchematicDiagram diagram = Field<SchematicDiagram>(form, "_activeDiagram");
            Assert.Same(navigator.SelectedPage.Controls[0], diagram);
            Assert.Equal(1, diagram.Model.Nodes.Count);
        }
        finally
        {
            S2::Schematic2.Program.Filename = null;
            form.Dispose();
            File.Delete(file);
        }
    }

    static string CommandLine(Process p)
    {
        try { return File.ReadAllText("/proc/" + p.Id + "/cmdline"); }
        catch (Exception) { return ""; }
    }

    [Fact]
    public void TheMenuStartsTheSymbolEditorFromTheProgramsFolder()
    {
        S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);
        string cwd = Environment.CurrentDirectory;
        var before = Process.GetProcesses().Select(p => p.Id).ToList();
        try
        {
            Environment.CurrentDirectory = S2::Schematic2.Program.ProgramCatalog;
            Call(form, "onMainMenuStartEditor_Click", null, EventArgs.Empty);
            Process editor = null;
            for (int i = 0; i < 50 && editor == null; i++, System.Threading.Thread.Sleep(100))
                editor = Process.GetProcesses().FirstOrDefault(p => !before.Contains(p.Id) && CommandLine(p).Contains("SymbolEditor.exe"));
            Assert.NotNull(editor);
            editor.Kill();
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
            form.Dispose();
        }
    }
}
