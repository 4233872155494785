extern alias S2;
extern alias SE;
using System.Drawing;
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
            Assert.EndsWith("Demo", form.Text);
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
}
