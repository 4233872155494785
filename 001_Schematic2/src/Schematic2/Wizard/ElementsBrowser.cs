/*
 * A small top-most dialog lets the user pick a library file from the palettes catalog, a symbol
 * inside it and a count from 1 to 99. Both lists are filled lazily. Opening the library list reads
 * the catalog's file names. Opening the symbol list deserializes the chosen palette and lists its
 * node names. On Add, the palette is read again to look up the symbol, and the choice is stored in
 * SelectedNode before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization;

namespace Schematic2.Wizard
{
    public class ElementsBrowser : KryptonForm
    {
        /// <summary>
        /// Stays null unless Add finds the symbol. For example, library "Basic", symbol "R1" and
        /// count 3 give "Basic;R1;3;", with a trailing semicolon.
        /// </summary>
        public String SelectedNode;

        #region Pola skladowe
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonNumericUpDown count;
        private KryptonComboBox elements;
        private KryptonComboBox libraries;
        private KryptonButton ButtonAdd;
        private KryptonButton ButtonClose;
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.ButtonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.ButtonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.count = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.elements = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.libraries = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.libraries)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Silver;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.ButtonAdd);
            this.kryptonPanel.Controls.Add(this.ButtonClose);
            this.kryptonPanel.Controls.Add(this.count);
            this.kryptonPanel.Controls.Add(this.elements);
            this.kryptonPanel.Controls.Add(this.libraries);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(443, 74);
            this.kryptonPanel.TabIndex = 0;
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonAdd.AutoSize = true;
            this.ButtonAdd.Location = new System.Drawing.Point(245, 42);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(90, 25);
            this.ButtonAdd.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ButtonAdd.StateCommon.Border.Rounding = 5;
            this.ButtonAdd.TabIndex = 4;
            this.ButtonAdd.Values.Text = "ButtonAdd";
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.AutoSize = true;
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Location = new System.Drawing.Point(341, 42);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(90, 25);
            this.ButtonClose.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.ButtonClose.StateCommon.Border.Rounding = 5;
            this.ButtonClose.TabIndex = 3;
            this.ButtonClose.Values.Text = "ButtonClose";
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // count
            // 
            this.count.Enabled = false;
            this.count.Location = new System.Drawing.Point(379, 12);
            this.count.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.count.Name = "count";
            this.count.Size = new System.Drawing.Size(44, 21);
            this.count.TabIndex = 2;
            this.count.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // elements
            // 
            this.elements.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elements.DropDownWidth = 145;
            this.elements.Enabled = false;
            this.elements.Items.AddRange(new object[] {
            "Wybierz symbol"});
            this.elements.Location = new System.Drawing.Point(163, 12);
            this.elements.Name = "elements";
            this.elements.Size = new System.Drawing.Size(210, 22);
            this.elements.TabIndex = 1;
            this.elements.DropDown += new System.EventHandler(this.elements_DropDown);
            // 
            // libraries
            // 
            this.libraries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.libraries.DropDownWidth = 145;
            this.libraries.Items.AddRange(new object[] {
            "Wybierz bibliotekę"});
            this.libraries.Location = new System.Drawing.Point(12, 12);
            this.libraries.Name = "libraries";
            this.libraries.Size = new System.Drawing.Size(145, 22);
            this.libraries.TabIndex = 0;
            this.libraries.DropDown += new System.EventHandler(this.libraries_DropDown);
            // 
            // ElementsBrowser
            // 
            this.AcceptButton = this.ButtonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(443, 74);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ElementsBrowser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElementsBrowser";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.libraries)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public ElementsBrowser()
        {
            InitializeComponent();
            
            // The control texts are loaded first. The two default calls then replace the
            // designer's placeholder items with prompt texts read under this form's name and each
            // combo's name.
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
            SetDefaultLibrariesText();
            SetDefaultElementsText();
            libraries.SelectedIndex = 0;
            elements.SelectedIndex = 0;
            // Subscribed only after the initial SelectedIndex assignments, so setting up the
            // prompts does not enable the symbol list and the count.
            libraries.SelectedValueChanged += new EventHandler(this.libraries_SelectedIndexChanged);
        }

        #region Zaladowanie bibliotek elementow
        /// <summary>
        /// Returns bare file names without the directory, one per file in the catalog. An empty
        /// catalog gives an empty array.
        /// </summary>
        private String[] LoadLibraries()
        {
            DirectoryInfo directory = new DirectoryInfo(Program.DefaultPalettesCatalog);
            FileInfo[] fileList = directory.GetFiles();
            String[] libraries = new String[fileList.Length];

            for (int i = 0; i < fileList.Length; i++)
                libraries[i] = fileList[i].Name;
            return libraries;
        }

        private void libraries_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                elements.Enabled = true;
                count.Enabled = true;
            }
            catch (Exception) { }
        }
        #endregion

        #region Zaladowanie elementow
        private String[] LoadElements()
        {
            // The library combo's displayed text is a file name produced by LoadLibraries, so
            // joining it to the catalog path rebuilds the full file path.
            String filename = Program.DefaultPalettesCatalog + Path.DirectorySeparatorChar + libraries.Text;
            // OpenPaletteFile returns null when both formats fail, so sp.Nodes throws here.
            // elements_DropDown catches that and restores the cursor.
            SymbolPalette sp = OpenPaletteFile(filename);
            String[] elements = new String[sp.Nodes.Count];

            for (int i = 0; i < elements.Length; i++)
                elements[i] = sp.Nodes[i].Name;
            return elements;
        }

        /// <summary>
        /// Wczytuje paletę symboli z pliku zapisanego w formacie binarnym lub SOAP.
        /// </summary>
        /// <returns>Wczytana paleta symboli</returns>
        private SymbolPalette OpenPaletteFile(String strFileName)
        {
            SymbolPalette sp = null;
            using (FileStream stream = new FileStream(strFileName,
                       FileMode.Open, FileAccess.Read))
            {
                // The binary format is tried first. Only a SerializationException leads to the
                // SOAP attempt; other exceptions from the binary attempt reach the caller.
                IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                formatter.Binder = AppStateSerializer.CustomBinder;

                try
                {
                    sp = (SymbolPalette)formatter.Deserialize(stream);
                    // Icons are refreshed only on the binary path.
                    sp.UpdateIcons();
                }
                catch (SerializationException)
                {
                    // Check if the File was serialized in Binary or Soap format
                    // Support for backward compatibility.
                    try
                    {
                        formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
                        formatter.Binder = AppStateSerializer.CustomBinder;
                        // The failed binary attempt has already read bytes, so the stream must be
                        // rewound before the SOAP formatter reads it.
                        stream.Position = 0;
                        sp = (SymbolPalette)formatter.Deserialize(stream);
                    }
                    catch (Exception ex2)
                    {
                        // After this message the method returns null.
                        MessageBox.Show(this, ex2.Message);
                    }
                }
            }
            return sp;
        }
        #endregion

        #region Wywołanie okna dialogowego i dodania wybranego symbolu
        private void ButtonAdd_Click(object sender, System.EventArgs e)
        {
            try
            {

                SymbolPalette sp = OpenPaletteFile(Program.DefaultPalettesCatalog + Path.DirectorySeparatorChar + libraries.Text);

                // The node is looked up by its name. If it is null, SelectedNode is left unchanged
                // but the form still closes. If any exception occurs, for example from a null
                // palette, it is swallowed and the form stays open.
                Node node = sp.Nodes[elements.Text];

                if (node != null)
                    SelectedNode = libraries.Text + ';' + elements.Text + ';' + count.Value.ToString() + ';';

                Dispose();
                Close();
            }
            catch
            {
            }
        }
        #endregion

        #region Wyłączenie okna dialogowego
        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
            Dispose();
            Close();
        }
        #endregion

        #region Procedury dla etykiet
        private void libraries_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                // A count of one means only the prompt is present, so the catalog is read only on
                // the first opening. Later openings keep the loaded file list.
                if (libraries.Items.Count == 1)
                {
                    libraries.Items.Clear();
                    libraries.Items.AddRange(LoadLibraries());
                }
                // Opening the library list resets the symbol list to its prompt, so the next
                // symbol drop-down reloads symbols for whichever library is then selected.
                SetDefaultElementsText();
            }
            catch { }
        }

        private void SetDefaultLibrariesText()
        {
            libraries.Items.Clear();
            libraries.Items.Add(Program.Lang.ReadString(Name, libraries.Name, string.Empty));
            libraries.SelectedIndex = 0;
        }

        private void SetDefaultElementsText()
        {
            elements.Items.Clear();
            elements.Items.Add(Program.Lang.ReadString(Name, elements.Name, string.Empty));
            elements.SelectedIndex = 0;
        }

        private void elements_DropDown(object sender, System.EventArgs e)
        {
            try
            {
                // The list loads while only the prompt, or nothing, is present. A palette with no
                // nodes leaves the list empty, so it is read again on each opening.
                if (elements.Items.Count <= 1)
                {
                    Cursor = Cursors.WaitCursor;
                    String[] el = LoadElements();
                    elements.Items.Clear();
                    elements.Items.AddRange(el);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception) 
            {
                // Restores the normal cursor when loading fails, so the wait cursor set above is
                // not left showing.
                Cursor = Cursors.Default;
            }
        }
        #endregion

    }
}
