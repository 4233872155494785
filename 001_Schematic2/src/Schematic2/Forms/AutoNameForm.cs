/*
 * Numbers the elements that were selected when the form opened: in selection order their NodeTag
 * SymbolNo and/or MeasurementPointNo run on from the start number, each label is rebuilt from the
 * tag (NodeLabel.CreateStandartNodeLabel) and, like NodePropertiesForm, a numbered measurement
 * point also renames the node to "point number".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;
using Label = System.Windows.Forms.Label;

namespace Schematic2.Forms
{
    /// <summary>
    /// Numbering happens only when OK is clicked. Until then no node or tag is touched, and Cancel
    /// or Escape just closes the form.
    /// </summary>
    public class AutoNameForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        // A copy, because the selection list the caller passes keeps changing while this
        // modeless form is open.
        private List<Node> nodes = new List<Node>();
        /// <summary>
        /// Whole numbers only, from the default minimum of 0 up to 9999. The start value defaults
        /// to 1.
        /// </summary>
        private NumericUpDown numStart = new NumericUpDown();
        /// <summary>
        /// The two boxes act independently. With both ticked, each node gets the same number as
        /// symbol and as measurement point. With both cleared, every label is still rebuilt.
        /// </summary>
        private CheckBox CheckBoxSymbolNo = new CheckBox();
        private CheckBox CheckBoxMeasPointNo = new CheckBox();

        /// <summary>
        /// The nodes are copied one by one without any check, so nodes without a NodeTag are sorted
        /// out only when OK is clicked.
        /// </summary>
        public AutoNameForm(NodeCollection selection)
        {
            foreach (Node node in selection)
                nodes.Add(node);

            Name = "AutoNameForm";
            Text = "Automatyczne numerowanie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel table = new TableLayoutPanel();
            table.Name = "table";
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.Padding = new Padding(8);
            table.Dock = DockStyle.Fill;

            Label labelCount = new Label();
            labelCount.Name = "LabelCount";
            labelCount.AutoSize = true;
            Label labelStart = new Label();
            labelStart.Name = "LabelStart";
            labelStart.Text = "Numer początkowy:";
            labelStart.AutoSize = true;
            labelStart.Anchor = AnchorStyles.Left;
            numStart.Name = "numStart";
            numStart.Maximum = 9999;
            numStart.Value = 1;
            CheckBoxSymbolNo.Name = "CheckBoxSymbolNo";
            CheckBoxSymbolNo.Text = "Numeruj symbole";
            CheckBoxSymbolNo.Checked = true;
            CheckBoxSymbolNo.AutoSize = true;
            CheckBoxMeasPointNo.Name = "CheckBoxMeasPointNo";
            CheckBoxMeasPointNo.Text = "Numeruj punkty pomiarowe";
            CheckBoxMeasPointNo.Checked = true;
            CheckBoxMeasPointNo.AutoSize = true;

            Button buttonOK = new Button();
            buttonOK.Name = "ButtonOK";
            buttonOK.Text = "OK";
            buttonOK.Click += new EventHandler(ButtonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Name = "ButtonCancel";
            buttonCancel.Text = "Anuluj";
            // Cancel closes without changing any node. Because CancelButton is set below, Escape
            // does the same.
            buttonCancel.Click += delegate { Close(); };

            table.Controls.Add(labelCount, 0, 0);
            table.SetColumnSpan(labelCount, 2);
            table.Controls.Add(labelStart, 0, 1);
            table.Controls.Add(numStart, 1, 1);
            table.Controls.Add(CheckBoxSymbolNo, 0, 2);
            table.SetColumnSpan(CheckBoxSymbolNo, 2);
            table.Controls.Add(CheckBoxMeasPointNo, 0, 3);
            table.SetColumnSpan(CheckBoxMeasPointNo, 2);
            table.Controls.Add(buttonOK, 0, 4);
            table.Controls.Add(buttonCancel, 1, 4);
            Controls.Add(table);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
            // The caption is the localized LabelCount text or its fallback, then a space and the
            // number of copied nodes; four selected elements end the caption with " 4".
            labelCount.Text = Program.Lang.ReadString(Name, "LabelCount", "Zaznaczone elementy:") + " " + nodes.Count;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // No decimal places are set, so the cast loses nothing. A start of 5 with three tagged
            // nodes gives 5, 6 and 7.
            int number = (int)numStart.Value;
            foreach (Node node in nodes)
            {
                // A node with no tag at all gets a fresh NodeTag, so it is numbered too.
                if (node.Tag == null) node.Tag = new NodeTag();
                NodeTag tag = node.Tag as NodeTag;
                // A Tag of another type skips the node before number++, so that node uses no
                // number. Start 1 with nodes tagged, other, tagged gives 1 and 2.
                if (tag == null) continue;

                if (CheckBoxSymbolNo.Checked) tag.SymbolNo = number;
                if (CheckBoxMeasPointNo.Checked)
                {
                    tag.MeasurementPointNo = number;
                    // The name changes only when the tag already names a measurement point: point
                    // "A" with number 3 renames the node "A 3".
                    if (!string.IsNullOrEmpty(tag.MeasurementPoint))
                        node.Name = tag.MeasurementPoint + " " + number;
                }
                // The label is rebuilt for every tagged node, even when both boxes are cleared.
                NodeLabel.AddLabelToNode(node, NodeLabel.CreateStandartNodeLabel(node));
                // The counter advances once per tagged node, whichever boxes are ticked.
                number++;
            }
            // The owner is redrawn so the new labels appear. OK carries no DialogResult, so the
            // form is closed explicitly.
            if (Owner != null) Owner.Refresh();
            Close();
        }
    }
}
