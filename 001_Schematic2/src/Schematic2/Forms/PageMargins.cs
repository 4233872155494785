/*
 * Edits the four print margins. Margins are held in hundredths of an inch (System.Drawing.Printing)
 * and shown in millimetres. OK hands the new values back in the public field margins and returns
 * DialogResult.OK; Cancel leaves margins as passed in.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Schematic2.Forms
{
    public class PageMargins : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// This is always a separate object from the one passed in: a clone at first and a new
        /// instance on OK. Cancel therefore never changes the caller's margins.
        /// </summary>
        public Margins margins;

        /// <summary>
        /// One hundredth of an inch is 0.254 mm, so 100 units show as 25.4 mm.
        /// </summary>
        private const decimal MmPerUnit = 0.254m;
        private NumericUpDown numLeft, numRight, numTop, numBottom;
        private TableLayoutPanel table = new TableLayoutPanel();

        public PageMargins(Margins current)
        {
            // A null argument starts from new Margins(). Clone keeps the edits off the caller's
            // object.
            margins = current == null ? new Margins() : (Margins)current.Clone();

            Name = "PageMargins";
            Text = "Marginesy strony";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            table.Name = "table";
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            table.Dock = DockStyle.Fill;
            // Rows 0 to 3 hold top, bottom, left and right, and the buttons go in row 4.
            numTop = AddRow(0, "LabelTop", "Górny (mm):", margins.Top);
            numBottom = AddRow(1, "LabelBottom", "Dolny (mm):", margins.Bottom);
            numLeft = AddRow(2, "LabelLeft", "Lewy (mm):", margins.Left);
            numRight = AddRow(3, "LabelRight", "Prawy (mm):", margins.Right);

            Button buttonOK = new Button();
            buttonOK.Name = "ButtonOK";
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Click += new EventHandler(ButtonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Name = "ButtonCancel";
            buttonCancel.Text = "Anuluj";
            buttonCancel.DialogResult = DialogResult.Cancel;
            table.Controls.Add(buttonOK, 0, 4);
            table.Controls.Add(buttonCancel, 1, 4);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            Controls.Add(table);
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private NumericUpDown AddRow(int row, string labelName, string text, int value)
        {
            Label label = new Label();
            label.Name = labelName;
            label.Text = text;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            NumericUpDown num = new NumericUpDown();
            // "LabelTop" loses its five-character "Label" prefix and becomes "numTop".
            num.Name = "num" + labelName.Substring(5);
            num.DecimalPlaces = 1;
            num.Increment = 1;
            // Fields go up to 200 mm, show one decimal place, and move 1 mm per arrow click.
            num.Maximum = 200;
            num.Width = 70;
            // Units are converted, rounded to one decimal and capped at 200 mm; for example, 99
            // units give 25.146, which shows as 25.1 mm.
            num.Value = Math.Min(num.Maximum, Math.Round(value * MmPerUnit, 1));
            table.Controls.Add(label, 0, row);
            table.Controls.Add(num, 1, row);
            return num;
        }

        private static int ToUnits(NumericUpDown num)
        {
            // The back conversion rounds to the nearest unit: 25.1 / 0.254 = 98.8, which gives 99.
            // In this example an untouched field returns its original value.
            return (int)Math.Round(num.Value / MmPerUnit);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Margins takes left, right, top and bottom in that order. This Click handler runs
            // before ShowDialog returns OK.
            margins = new Margins(ToUnits(numLeft), ToUnits(numRight), ToUnits(numTop), ToUnits(numBottom));
        }
    }
}
