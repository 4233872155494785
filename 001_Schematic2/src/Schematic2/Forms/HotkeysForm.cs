/*
 * Lists the keyboard shortcuts that MainForm.onMainForm_KeyDown handles and what each one does.
 * Each description can be replaced from the language file (key "Hotkey" + row number).
 */
using System;
using System.Windows.Forms;

namespace Schematic2.Forms
{
    public class HotkeysForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Each row pairs a key text, shown unchanged in every language, with its fallback
        /// description. Row i reads its translation under key Hotkey(i+1), so reordering rows
        /// changes which translation each row gets.
        /// </summary>
        private static readonly string[,] hotkeys = {
            { "Shift", "Obrót zaznaczonych elementów do kolejnej wielokrotności 45°" },
            { "Esc", "Narzędzie zaznaczania" },
            { "R", "Obrót zaznaczonych elementów o 45°" },
            { "Ctrl+C", "Kopiuj" },
            { "Ctrl+X", "Wytnij" },
            { "Ctrl+V", "Wklej" },
            { "G", "Grupuj zaznaczone elementy" },
            { "U", "Rozgrupuj" },
            { "1", "Zmniejsz zaznaczone elementy o połowę" },
            { "2", "Powiększ zaznaczone elementy dwukrotnie" },
            { "L", "Zablokuj zmianę rozmiaru zaznaczonych elementów" },
            { "K", "Odblokuj zmianę rozmiaru zaznaczonych elementów" },
            { "Ctrl+Z", "Cofnij" },
            { "Ctrl+Y", "Ponów" },
            { "F1", "Lista skrótów klawiszowych" } };

        public HotkeysForm()
        {
            Name = "HotkeysForm";
            Text = "Skróty klawiszowe";
            ClientSize = new System.Drawing.Size(460, 420);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MinimizeBox = false;

            DataGridView grid = new DataGridView();
            grid.Name = "grid";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            // With no row headers and no blank new-row line, the grid shows only the 15 shortcut
            // rows.
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("ColumnKey", Program.Lang.ReadString(Name, "ColumnKey", "Klawisz"));
            grid.Columns.Add("ColumnAction", Program.Lang.ReadString(Name, "ColumnAction", "Działanie"));
            // Against the action column's default weight of 100, a weight of 25 gives the key
            // column 25/125, one fifth of the width.
            grid.Columns[0].FillWeight = 25;
            for (int i = 0; i < hotkeys.GetLength(0); i++)
                grid.Rows.Add(hotkeys[i, 0], Program.Lang.ReadString(Name, "Hotkey" + (i + 1), hotkeys[i, 1]));

            Button buttonClose = new Button();
            buttonClose.Name = "ButtonClose";
            buttonClose.Text = "Zamknij";
            buttonClose.Dock = DockStyle.Bottom;
            // This button, or Esc through CancelButton, closes the form with Cancel when it is
            // shown with ShowDialog.
            buttonClose.DialogResult = DialogResult.Cancel;
            CancelButton = buttonClose;

            // Docking runs in reverse of the add order. The Bottom button, added last, takes its
            // strip first, and the Fill grid gets the rest.
            Controls.Add(grid);
            Controls.Add(buttonClose);
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
        }
    }
}
