/*
 * Checks how the two programs start and what they read. It covers Schematic2's first window, the
 * SymbolEditor window, a drawing named on the command line, starting the editor from the menu, and
 * the Lang and Napisy readers of XML text and settings. Each test creates its form inside the test
 * and disposes it in a finally block. Temporary files get GUID-based names and are deleted in a
 * finally block as well. The SE alias reaches the SymbolEditor assembly, and S2 reaches
 * Schematic2.
 */
extern alias S2;
extern alias SE;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ComponentFactory.Krypton.Toolkit;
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
            // The title is the program name, a dotted version number and Demo.
            Assert.Matches(@"^Schematic2 [0-9.]+ Demo$", form.Text);
            Assert.Equal(3, Field<KryptonRibbon>(form, "kryptonRibbon").RibbonTabs.Count);
            KryptonNavigator navigator = Field<KryptonNavigator>(form, "DiagramNavigator");
            Assert.Single(navigator.Pages);
            SchematicDiagram diagram = (SchematicDiagram)navigator.SelectedPage.Controls[0];
            // A4 in millimetres, 210 by 297, with no nodes on it.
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
            // More than ten items, and text on the first one, show that the toolbar was built and
            // labelled.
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
        // The drawing is written by a separate SchematicDiagram through SaveBinary, so the test
        // does not depend on the program's own save code.
        SchematicDiagram saved = new SchematicDiagram();
        saved.Model.AppendChild(new Syncfusion.Windows.Forms.Diagram.Ellipse(10, 10, 20, 20));
        using (FileStream s = File.Create(file))
            saved.SaveBinary(s);
        // Starting with the path as an argument must add a second tab after the starting drawing
        // and make it active.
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
            // Program.Filename is static, so it is reset to keep later tests that start the
            // program from seeing this file.
            S2::Schematic2.Program.Filename = null;
            form.Dispose();
            File.Delete(file);
        }
    }

    /// <summary>
    /// Reads a process's command line from /proc. A process that has ended, or cannot be read,
    /// gives an empty string and is skipped by the search.
    /// </summary>
    static string CommandLine(Process p)
    {
        try { return File.ReadAllText("/proc/" + p.Id + "/cmdline"); }
        catch (Exception) { return ""; }
    }

    [Fact]
    public void TheMenuStartsTheSymbolEditorFromTheProgramsFolder()
    {
        S2::Schematic2.MainForm form = S2::Schematic2.Program.Start(new string[0]);
        // The working directory is switched to the program's folder for the call and restored in
        // finally.
        string cwd = Environment.CurrentDirectory;
        // IDs taken before the click let the search match only a process started by it.
        var before = Process.GetProcesses().Select(p => p.Id).ToList();
        try
        {
            Environment.CurrentDirectory = S2::Schematic2.Program.ProgramCatalog;
            Call(form, "onMainMenuStartEditor_Click", null, EventArgs.Empty);
            Process editor = null;
            // Polls up to 50 times, 100 ms apart (about five seconds), for a new process whose
            // command line contains SymbolEditor.exe.
            for (int i = 0; i < 50 && editor == null; i++, System.Threading.Thread.Sleep(100))
                editor = Process.GetProcesses().FirstOrDefault(p => !before.Contains(p.Id) && CommandLine(p).Contains("SymbolEditor.exe"));
            Assert.NotNull(editor);
            // The editor is killed so it does not outlive the test.
            editor.Kill();
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
            form.Dispose();
        }
    }

    static string TempXml(string xml)
    {
        // A unique name per call; each caller deletes the file itself.
        string file = Path.Combine(Path.GetTempPath(), "lang-" + Guid.NewGuid() + ".xml");
        File.WriteAllText(file, xml);
        return file;
    }

    // Both programs build Lang and Napisy from Schematic2's copies.
    [Fact]
    public void TheLanguageFileTranslatesTextBoxesAndLeavesMenusWithoutASectionAsTheyAre()
    {
        // Section F has an entry for the control named Box with a Text1 value. The menu has no
        // section, so its item must keep its text.
        string file = TempXml("<Settings><F><Box Text1=\"Pole\" /></F></Settings>");
        var box = new KryptonTextBox { Name = "Box" };
        var item = new KryptonContextMenuItem { Text = "Keep", Tag = "Key" };
        var group = new KryptonContextMenuItems();
        group.Items.Add(item);
        var menu = new KryptonContextMenu();
        menu.Items.Add(group);
        try
        {
            var lang = new S2::Lang(file);
            using (var form = new System.Windows.Forms.Form())
            {
                form.Controls.Add(box);
                // The box is placed in a form so it can be passed as part of a Controls collection
                // and read under section F.
                lang.WczytajAutoDlaKontenera(form.Controls, false, "F");
            }
            Assert.Equal("Pole", box.Text);
            lang.ReadKryptonContextMenu(menu);
            Assert.Equal("Keep", item.Text);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void TheSettingsReaderReadsEachEntryItHoldsAndRefusesABrokenFile()
    {
        // S holds three entries with different attributes plus a comment. T holds the subsection
        // U, and K holds two entries with k keys.
        string file = TempXml("<Settings><S><!-- note --><a k=\"2\" t=\"A\" v=\"1\" value=\"x\" /><b t=\"B\" /><c k=\"1\" t=\"C\" v=\"3\" /></S>"
            + "<T><U><a v=\"1\" /><b /></U></T><K><a k=\"x\" /><b k=\"y\" /></K></Settings>");
        string broken = TempXml("<Settings><S>");
        string missing = Path.Combine(Path.GetTempPath(), "lang-" + Guid.NewGuid() + ".xml");
        try
        {
            var napisy = new S2::Schematic.Napisy(file, false);
            // Each entry gives name=value from its value attribute, with an empty value when the
            // attribute is missing.
            Assert.Equal(new[] { "a=x", "b=", "c=" }, napisy.ReadeSectionAndValues("S"));
            // Only the entries that have a v attribute appear, keyed by name.
            Assert.Equal(new Dictionary<string, string> { { "a", "1" }, { "c", "3" } }, napisy.ReadAllSetcionElements("S", "v"));
            // A node without the sort key is left out; an empty attribute list still sorts by the key.
            var rows = napisy.ReadSectionValues("k", new List<string> { "t" }, "S", new List<string> { "a", "b", "c" }, "");
            Assert.Equal(new[] { "c,C", "a,A" }, rows.Values.Select(r => string.Join(",", r)));
            // The key comes back as a short: entry a has k="2".
            Assert.Equal(new object[] { (short)2 }, napisy.ReadSectionValues("k", new List<string>(), "S", new List<string> { "a" }, "").Keys);
            Assert.Equal(new[] { "a", "b" }, napisy.GetSortedListFromSection("k", "K").Values);
            Assert.Equal(new Dictionary<string, string> { { "a", "1" } }, napisy.ReadSubSectionNameAndValue("T", "U", "v"));
            // A missing file may be made new; a broken one is refused at once.
            Assert.Equal(0, new S2::Schematic.Napisy(missing, "Settings", false, true).GetSectionCount());
            // Run in a task so a hang shows up as a failed ten-second wait rather than a stuck
            // test.
            Task refused = Task.Run(() => Assert.ThrowsAny<Exception>(() => new S2::Schematic.Napisy(broken, false)));
            Assert.True(refused.Wait(10000));   // no timer is left behind for Mono to abort at unload
        }
        finally
        {
            File.Delete(file);
            File.Delete(broken);
        }
    }
}
