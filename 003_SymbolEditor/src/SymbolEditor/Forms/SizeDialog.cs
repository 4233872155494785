/*
 * Shows a node's width and height (Node.Size, in the model's units) and sets them on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Label = System.Windows.Forms.Label;

namespace SymbolEditor.Forms
{
    public class SizeDialog : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// The node being edited; its Size changes only when OK is clicked.
        /// </summary>
        private Node node;
        private NumericUpDown numWidth, numHeight;
        private TableLayoutPanel table = new TableLayoutPanel();

        public SizeDialog(Node node)
        {
            this.node = node;
            Name = "SizeDialog";
            Text = "Rozmiar";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // The form grows or shrinks to fit the table's three rows.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            table.Name = "table";
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            table.Dock = DockStyle.Fill;
            // Rows 0 and 1 hold the width and height, and row 2 holds the buttons.
            numWidth = AddRow(0, "LabelWidth", "Szerokość:", node.Size.Width);
            numHeight = AddRow(1, "LabelHeight", "Wysokość:", node.Size.Height);

            Button buttonOK = new Button();
            buttonOK.Name = "ButtonOK";
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            // Writes both values back before the OK button's DialogResult closes the form; Cancel
            // leaves the node as it was.
            buttonOK.Click += delegate { this.node.Size = new SizeF((float)numWidth.Value, (float)numHeight.Value); };
            Button buttonCancel = new Button();
            buttonCancel.Name = "ButtonCancel";
            buttonCancel.Text = "Anuluj";
            buttonCancel.DialogResult = DialogResult.Cancel;
            table.Controls.Add(buttonOK, 0, 2);
            table.Controls.Add(buttonCancel, 1, 2);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            Controls.Add(table);
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private NumericUpDown AddRow(int row, string labelName, string text, float value)
        {
            Label label = new Label();
            label.Name = labelName;
            label.Text = text;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            NumericUpDown num = new NumericUpDown();
            // Drops the first five characters, so "LabelWidth" gives "numWidth"; each labelName
            // must start with "Label".
            num.Name = "num" + labelName.Substring(5);
            num.DecimalPlaces = 2;
            // Two decimal places between 0.01 and 100000, so a size of zero cannot be entered.
            num.Minimum = 0.01m;
            num.Maximum = 100000;
            // Clamped because a Value outside Minimum and Maximum throws; a width of 0 shows 0.01
            // and 250000 shows 100000, and OK then writes the clamped number.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, (decimal)value));
            table.Controls.Add(label, 0, row);
            table.Controls.Add(num, 1, row);
            return num;
        }
    }
}
