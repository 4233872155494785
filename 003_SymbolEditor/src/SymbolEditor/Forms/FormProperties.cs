/*
 * Modeless properties window owned by FormMain: a PropertyGrid showing the selected node (Symbol,
 * null shows nothing). Each change redraws the diagram. FormMain listens to FormClosed to untick
 * its Properties button.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace SymbolEditor.Forms
{
    public class FormProperties : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private Diagram diagram;
        private PropertyGrid grid = new PropertyGrid();

        public FormProperties(Diagram diagram)
        {
            this.diagram = diagram;
            Name = "FormProperties";
            Text = "Właściwości";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(300, 450);

            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.PropertyValueChanged += delegate
            {
                if (this.diagram != null) this.diagram.Refresh();
            };
            Controls.Add(grid);
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>The node whose properties are shown; null clears the grid.</summary>
        public Node Symbol
        {
            get { return grid.SelectedObject as Node; }
            set { grid.SelectedObject = value; }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Opens along the owner's right edge, inside the screen.
            if (Owner != null)
            {
                System.Drawing.Rectangle screen = Screen.FromControl(Owner).WorkingArea;
                Location = new System.Drawing.Point(
                    System.Math.Max(screen.Left, System.Math.Min(Owner.Right - Width - 20, screen.Right - Width)),
                    System.Math.Max(screen.Top, Owner.Top + 80));
            }
        }
    }
}
