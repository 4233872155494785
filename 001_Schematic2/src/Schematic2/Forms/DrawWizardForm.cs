/*
 * The draw wizard's dialog: picks a room or a switchboard, the number (and for a switchboard the
 * kind) of standard elements, and extra palette symbols chosen with ElementsBrowser. OK fills the
 * public field drawing, which DrawWizard.Draw then turns into nodes, and returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Schematic2.Wizard;

namespace Schematic2.Forms
{
    public class DrawWizardForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Starts as an empty Drawing, so a caller reading it after Cancel never gets null. OK
        /// replaces it with a new instance instead of editing this one.
        /// </summary>
        public Drawing drawing = new Drawing();

        private TableLayoutPanel table = new TableLayoutPanel();
        /// <summary>
        /// Both radio buttons sit in the same table, so Windows Forms keeps exactly one of them
        /// checked.
        /// </summary>
        private RadioButton RadioRoom = new RadioButton();
        private RadioButton RadioSwitch = new RadioButton();
        /// <summary>
        /// These are assigned by AddRow in the constructor and read through Count when OK is
        /// clicked.
        /// </summary>
        private NumericUpDown numLightOutletCount, numOnePhaseSocketCount, numOnePhaseSwitches, numThreePhaseSwitches;
        private ComboBox comboOnePhaseType = new ComboBox();
        private ComboBox comboThreePhaseType = new ComboBox();
        private ListBox ListCustom = new ListBox();
        /// <summary>
        /// Kept parallel to ListCustom's items: custom[i] is the raw browser string behind the text
        /// in list row i. This lets removal use one index for both.
        /// </summary>
        private List<string> custom = new List<string>();
        /// <summary>
        /// These hold the room rows and the switchboard rows, and UpdateEnabled enables one group
        /// while disabling the other. The custom symbol controls belong to neither group, so they
        /// stay usable in both modes.
        /// </summary>
        private List<Control> roomControls = new List<Control>();
        private List<Control> switchControls = new List<Control>();

        public DrawWizardForm()
        {
            Name = "DrawWizardForm";
            Text = "Kreator rysunku";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            table.Name = "table";
            table.AutoSize = true;
            table.ColumnCount = 3;
            table.Padding = new Padding(8);
            table.Dock = DockStyle.Fill;

            RadioRoom.Name = "RadioRoom";
            RadioRoom.Text = "Pomieszczenie";
            RadioRoom.Checked = true;
            RadioRoom.AutoSize = true;
            RadioSwitch.Name = "RadioSwitch";
            RadioSwitch.Text = "Rozdzielnica";
            RadioSwitch.AutoSize = true;
            // Only RadioRoom is wired. Checking RadioSwitch unchecks RadioRoom, which raises this
            // same event, so one handler covers both buttons.
            RadioRoom.CheckedChanged += delegate { UpdateEnabled(); };
            table.Controls.Add(RadioRoom, 0, 0);
            table.Controls.Add(RadioSwitch, 1, 0);

            // DrawWizard spreads LightOutletCount sockets (Gniazda.edp) over the walls and groups
            // OnePhaseSocketCount lighting outlets (Swiatlo.edp); the captions say what is drawn.
            numLightOutletCount = AddRow(1, "LabelLightOutletCount", "Gniazda wtykowe na ścianach:", roomControls, null);
            numOnePhaseSocketCount = AddRow(2, "LabelOnePhaseSocketCount", "Wypusty oświetleniowe:", roomControls, null);
            // Rows 3 and 4 also place their type combo in the third column and add it to the
            // switchboard group.
            numOnePhaseSwitches = AddRow(3, "LabelOnePhaseSwitches", "Obwody jednofazowe:", switchControls, comboOnePhaseType);
            numThreePhaseSwitches = AddRow(4, "LabelThreePhaseSwitches", "Obwody trójfazowe:", switchControls, comboThreePhaseType);
            comboOnePhaseType.Name = "comboOnePhaseType";
            comboThreePhaseType.Name = "comboThreePhaseType";

            Label labelCustom = new Label();
            labelCustom.Name = "LabelCustom";
            labelCustom.Text = "Dodatkowe symbole:";
            labelCustom.AutoSize = true;
            table.Controls.Add(labelCustom, 0, 5);
            table.SetColumnSpan(labelCustom, 3);
            ListCustom.Name = "ListCustom";
            ListCustom.Size = new System.Drawing.Size(300, 90);
            table.Controls.Add(ListCustom, 0, 6);
            table.SetColumnSpan(ListCustom, 2);
            FlowLayoutPanel customButtons = new FlowLayoutPanel();
            customButtons.Name = "customButtons";
            customButtons.AutoSize = true;
            customButtons.FlowDirection = FlowDirection.TopDown;
            customButtons.Controls.Add(CreateButton("ButtonAddCustom", "Dodaj...", ButtonAddCustom_Click));
            customButtons.Controls.Add(CreateButton("ButtonRemoveCustom", "Usuń", ButtonRemoveCustom_Click));
            table.Controls.Add(customButtons, 2, 6);

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Name = "buttons";
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Fill;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            // Cancel needs no handler, because its DialogResult alone closes the dialog with
            // Cancel.
            Button buttonCancel = CreateButton("ButtonCancel", "Anuluj", null);
            buttonCancel.DialogResult = DialogResult.Cancel;
            // The Click handler fills drawing before ShowDialog returns OK, so the caller reads
            // the new values.
            Button buttonOK = CreateButton("ButtonOK", "OK", ButtonOK_Click);
            buttonOK.DialogResult = DialogResult.OK;
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOK);
            table.Controls.Add(buttons, 0, 7);
            table.SetColumnSpan(buttons, 3);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            Controls.Add(table);
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
            // The combo captions come from ReadString with keys Type1 and Type2, falling back to
            // the built-in text.
            foreach (ComboBox combo in new ComboBox[] { comboOnePhaseType, comboThreePhaseType })
            {
                // DropDownList allows no typed text, and SelectedIndex is set to 0 below, so the
                // cast in ButtonOK_Click always sees 0 or 1.
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Width = 200;
                // Item order follows ElementTypes: Type1, Type2.
                combo.Items.Add(Program.Lang.ReadString(Name, "Type1", "Obwód (Obwody.edp)"));
                combo.Items.Add(Program.Lang.ReadString(Name, "Type2", "Wyłącznik S (Bezpieczniki.edp)"));
                combo.SelectedIndex = 0;
            }
            // Run once here so the starting state matches the checked RadioRoom: the switchboard
            // rows start disabled.
            UpdateEnabled();
        }

        /// <summary>
        /// Each row has the label in column 0, the counter in column 1 and an optional combo in
        /// column 2. Every control added also joins group, so UpdateEnabled toggles the whole row.
        /// </summary>
        private NumericUpDown AddRow(int row, string labelName, string labelText, List<Control> group, ComboBox combo)
        {
            Label label = new Label();
            label.Name = labelName;
            label.Text = labelText;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            NumericUpDown num = new NumericUpDown();
            // Drops the five-character prefix "Label", so "LabelOnePhaseSwitches" becomes
            // "numOnePhaseSwitches", the name of the field it is stored in.
            num.Name = "num" + labelName.Substring(5);
            // Counts run from the default minimum of 0 up to 50.
            num.Maximum = 50;
            num.Width = 60;
            table.Controls.Add(label, 0, row);
            table.Controls.Add(num, 1, row);
            group.Add(label);
            group.Add(num);
            if (combo != null)
            {
                table.Controls.Add(combo, 2, row);
                group.Add(combo);
            }
            return num;
        }

        private Button CreateButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            // A null handler gives a button with no Click subscription, as used for Cancel.
            if (click != null) button.Click += click;
            return button;
        }

        private void UpdateEnabled()
        {
            foreach (Control c in roomControls) c.Enabled = RadioRoom.Checked;
            foreach (Control c in switchControls) c.Enabled = !RadioRoom.Checked;
        }

        private void ButtonAddCustom_Click(object sender, EventArgs e)
        {
            string selected;
            using (ElementsBrowser browser = new ElementsBrowser())
            {
                // The result of ShowDialog is not used; only SelectedNode decides whether anything
                // is added.
                browser.ShowDialog(this);
                selected = browser.SelectedNode;
            }
            // ElementsBrowser disposes itself inside ShowDialog, and Mono then leaves this form
            // disabled.
            Enabled = true;
            Activate();
            // SelectedNode stays null unless a symbol was picked; its form is "palette;symbol;count;".
            if (string.IsNullOrEmpty(selected)) return;
            // "A;B;3;" splits into A, B, 3 and a trailing empty part, and the list then shows "A:
            // B × 3".
            string[] parts = selected.Split(';');
            // The full string, trailing separator included, is what OK passes into
            // CustomRoomElements.
            custom.Add(selected);
            ListCustom.Items.Add(parts[0] + ": " + parts[1] + " × " + parts[2]);
        }

        private void ButtonRemoveCustom_Click(object sender, EventArgs e)
        {
            int index = ListCustom.SelectedIndex;
            // An index of -1 means no row is selected, so nothing is removed.
            if (index < 0) return;
            // Removing at the same index from both lists keeps them parallel.
            custom.RemoveAt(index);
            ListCustom.Items.RemoveAt(index);
        }

        /// <summary>The number the field shows: Mono commits typed text to Value only on Enter.</summary>
        private static int Count(NumericUpDown num)
        {
            decimal typed;
            // If "75" is typed while Maximum is 50, the value is clamped to 50, written back to
            // the field and returned. Text that does not parse under the current culture leaves
            // Value unchanged.
            if (decimal.TryParse(num.Text, out typed))
                num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, typed));
            return (int)num.Value;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // All four counts and both types are filled whatever DrawType is chosen, so disabled
            // rows still pass their current values.
            drawing = new Drawing();
            drawing.DrawType = RadioRoom.Checked ? DrawingTypes.Room : DrawingTypes.Switch;
            drawing.LightOutletCount = Count(numLightOutletCount);
            drawing.OnePhaseSocketCount = Count(numOnePhaseSocketCount);
            drawing.OnePhaseSwitchesCount = Count(numOnePhaseSwitches);
            drawing.OnePhaseSwitchesType = (ElementTypes)comboOnePhaseType.SelectedIndex;
            drawing.ThreePhaseSwitchesCount = Count(numThreePhaseSwitches);
            drawing.ThreePhaseSwitchesType = (ElementTypes)comboThreePhaseType.SelectedIndex;
            // Custom symbols are added in the order they were listed, for either drawing type.
            drawing.CustomRoomElements.AddRange(custom);
        }
    }
}
