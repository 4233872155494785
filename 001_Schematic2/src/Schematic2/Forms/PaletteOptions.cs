/*
 * Chooses which palettes the main window loads. Lists the .edp files of the default and the user
 * palette folders, each ticked unless its file name is in Settings.IgnoredPalettes (MainForm keeps
 * bare file names there, see LoadAllPalettesFromPath). OK stores the unticked names as the new
 * IgnoredPalettes, saves the settings and returns DialogResult.OK.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace Schematic2.Forms
{
    public class PaletteOptions : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private CheckedListBox ListPalettes = new CheckedListBox();

        public PaletteOptions()
        {
            Name = "PaletteOptions";
            Text = "Palety symboli";
            ClientSize = new System.Drawing.Size(320, 360);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MinimizeBox = MaximizeBox = false;

            Label labelInfo = new Label();
            labelInfo.Name = "LabelInfo";
            labelInfo.Text = "Wczytywane palety (najwyżej 15):";
            labelInfo.Dock = DockStyle.Top;
            ListPalettes.Name = "ListPalettes";
            ListPalettes.Dock = DockStyle.Fill;
            ListPalettes.CheckOnClick = true;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Name = "buttons";
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Button buttonCancel = new Button();
            buttonCancel.Name = "ButtonCancel";
            buttonCancel.Text = "Anuluj";
            buttonCancel.DialogResult = DialogResult.Cancel;
            Button buttonOK = new Button();
            buttonOK.Name = "ButtonOK";
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Click += new EventHandler(ButtonOK_Click);
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            Controls.Add(ListPalettes);
            Controls.Add(labelInfo);
            Controls.Add(buttons);
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);

            StringCollection ignored = Schematic2.Properties.Settings.Default.IgnoredPalettes;
            foreach (string folder in new string[] { Program.DefaultPalettesCatalog, Program.UserPalettesCatalog })
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) continue;
                string[] files = Directory.GetFiles(folder);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                {
                    // Same test as MainForm.ShouldLoadPalette; a name found in both folders is
                    // one entry, since IgnoredPalettes holds names only.
                    string name = Path.GetFileName(file);
                    if (!file.EndsWith(".edp") || ListPalettes.Items.Contains(name)) continue;
                    ListPalettes.Items.Add(name, ignored == null || !ignored.Contains(name));
                }
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            StringCollection ignored = new StringCollection();
            for (int i = 0; i < ListPalettes.Items.Count; i++)
                if (!ListPalettes.GetItemChecked(i))
                    ignored.Add((string)ListPalettes.Items[i]);
            Schematic2.Properties.Settings.Default.IgnoredPalettes = ignored;
            Schematic2.Properties.Settings.Default.Save();
        }
    }
}
