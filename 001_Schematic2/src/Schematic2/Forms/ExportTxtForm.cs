/*
 * Lists the drawing's elements in a table, one row per element with the data of its NodeTag
 * (name, symbol and number, value, measurement point and number), and saves the table as a
 * tab-separated text file. An element is a node whose NodeTag holds any data; groups are walked
 * through their children (title block and border carry no tag and are left out).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Forms
{
    public class ExportTxtForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private DataGridView grid = new DataGridView();
        private Button ButtonSave = new Button();
        private Button ButtonClose = new Button();

        public ExportTxtForm()
        {
            Name = "ExportTxtForm";
            Text = "Zestawienie elementów";
            ClientSize = new System.Drawing.Size(640, 400);
            MinimumSize = new System.Drawing.Size(400, 250);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;

            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            string[,] columns = {
                { "ColumnName", "Nazwa" }, { "ColumnSymbol", "Symbol" }, { "ColumnSymbolNo", "Nr" },
                { "ColumnValue", "Wartość" }, { "ColumnMeasPoint", "Punkt pomiarowy" }, { "ColumnMeasPointNo", "Nr punktu" } };
            for (int i = 0; i < columns.GetLength(0); i++)
                grid.Columns.Add(columns[i, 0], Program.Lang.ReadString(Name, columns[i, 0], columns[i, 1]));

            ButtonSave.Name = "ButtonSave";
            ButtonSave.Text = "Zapisz jako tekst...";
            ButtonSave.AutoSize = true;
            ButtonSave.Click += new EventHandler(ButtonSave_Click);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Text = "Zamknij";
            ButtonClose.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Name = "buttons";
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.Add(ButtonClose);
            buttons.Controls.Add(ButtonSave);

            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = ButtonClose;
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>
        /// Fills the table from the given nodes; the caller shows the form.
        /// </summary>
        public void ShowElementsTable(NodeCollection nodes)
        {
            grid.Rows.Clear();
            if (nodes != null)
                foreach (Node node in nodes)
                    AddElement(node);
        }

        /// <summary>
        /// Adds a row for the node when its NodeTag holds data. A group's children come first: a
        /// group holding elements is only their container, so its own row is kept only when it
        /// holds more than the measurement point MainForm fills in with its name. Returns whether
        /// any row was added.
        /// </summary>
        private bool AddElement(Node node)
        {
            int index = grid.Rows.Count;
            bool childRows = false;
            Group group = node as Group;
            if (group != null)
                for (int i = 0; i < group.ChildCount; i++)
                    childRows |= AddElement(group.GetChild(i));

            NodeTag tag = node.Tag as NodeTag;
            if (tag == null || !HasData(tag, childRows ? node.Name : null)) return childRows;
            grid.Rows.Insert(index, node.Name, tag.Symbol, Number(tag.SymbolNo), tag.Value,
                tag.MeasurementPoint, Number(tag.MeasurementPointNo));
            return true;
        }

        private static bool HasData(NodeTag tag, string defaultMeasurementPoint)
        {
            return !string.IsNullOrEmpty(tag.Symbol) || !string.IsNullOrEmpty(tag.Value)
                || (!string.IsNullOrEmpty(tag.MeasurementPoint) && tag.MeasurementPoint != defaultMeasurementPoint)
                || tag.SymbolNo >= 0 || tag.MeasurementPointNo >= 0;
        }

        // A negative number means none, so the cell stays empty.
        private static string Number(int no)
        {
            return no >= 0 ? no.ToString() : string.Empty;
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = Program.Lang.ReadString(Name, "SaveFilter", "Plik tekstowy (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*");
                dialog.DefaultExt = "txt";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                List<string> lines = new List<string>();
                List<string> cells = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns)
                    cells.Add(column.HeaderText);
                lines.Add(string.Join("\t", cells.ToArray()));
                foreach (DataGridViewRow row in grid.Rows)
                {
                    cells.Clear();
                    foreach (DataGridViewCell cell in row.Cells)
                        cells.Add(Convert.ToString(cell.Value));
                    lines.Add(string.Join("\t", cells.ToArray()));
                }
                try
                {
                    File.WriteAllLines(dialog.FileName, lines.ToArray(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    Logger.LogAndDisplayError(ex);
                }
            }
        }
    }
}
