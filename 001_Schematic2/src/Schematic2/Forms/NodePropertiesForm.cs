/*
 * Edits one diagram node's symbol, value and measurement point, each with an optional number and a
 * visibility flag, along with its rotation and aspect-ratio lock. On load, the controls are filled
 * from the node's NodeTag. On OK, a new NodeTag is built from the controls, and the node gets a
 * label, its name and that tag. The flags symbNoChanged and measPointNoChanged decide whether a
 * number is copied into the tag at all. Rotation changes reach the node at once, not on OK.
 */
using System;
using Schematic2.Common.Classes;
using Syncfusion.Windows.Forms.Diagram;

namespace Schematic2.Forms {

    public partial class NodePropertiesForm : ComponentFactory.Krypton.Toolkit.KryptonForm {

        private Syncfusion.Windows.Forms.Diagram.Node _node;

        public NodePropertiesForm(Syncfusion.Windows.Forms.Diagram.Node node) {
            InitializeComponent();
            // Taking Size right after InitializeComponent stops the dialog from being shrunk below
            // its designed size.
            MinimumSize = Size;
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
            _node = node;
            Navigator.SelectedPage = PageProperties;
        }

        #region events

        private void NodePropertiesForm_Load(object sender, EventArgs e) {

            // The node name is only a fallback; a tag, when present, overwrites it.
            TextBoxSymbol.Text = _node.Name;

            if (_node.Tag != null) {
                NodeTag tag = (NodeTag)_node.Tag;
                TextBoxSymbol.Text = tag.Symbol;
                TextBoxMeasPoint.Text = tag.MeasurementPoint;
                TextBoxValue.Text = tag.Value;
                if (tag.SymbolNo >= 0) {
                    numSymbolNo.Value = tag.SymbolNo;
                    // Set explicitly because assigning 0 to a control already at 0 raises no
                    // ValueChanged, so the number would otherwise be dropped on OK.
                    symbNoChanged = true;
                }
                if (tag.MeasurementPointNo >= 0) {
                    numMeasPointNo.Value = tag.MeasurementPointNo;
                    measPointNoChanged = true;
                }

                CheckBoxSymbolIsVisible.Checked = tag.SymbolIsVisible;
                CheckBoxValueIsVisible.Checked = tag.ValueIsVisible;
                CheckBoxMeasPointVisible.Checked = tag.MeasPointIsVisible;
                // This assignment raises numRotate_ValueChanged, which writes the same angle back
                // to the node.
                numRotate.Value = (decimal)_node.RotationAngle;
            }
            KeepProportions.Checked = _node.EditStyle.AspectRatio;
        }

        private void ButtonOK_Click(object sender, EventArgs e) {
            if (_node != null) {
                WriteNodeProperties();
                Dispose();
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e) {
            // Rotation was already applied to the node and is not reverted here.
            Dispose();
        }

        #endregion

        #region private methods

        private void WriteNodeProperties() {

            string labelText = string.Empty;

            NodeTag tag = CreateTag();
            labelText = CreateLabelText(labelText, tag);

            NodeLabel.AddLabelToNode(_node, NodeLabel.CreateNodeLabel(_node, labelText));

            _node.EditStyle.AspectRatio = KeepProportions.Checked;

            // For example, point "T1" with number 3 gives the name "T1 3"; with no number chosen
            // it stays "T1".
            _node.Name = tag.MeasurementPoint;
            if (measPointNoChanged) _node.Name += " " + tag.MeasurementPointNo.ToString();

            _node.Tag = tag;
        }

        /// <summary>
        /// Builds the visible parts joined by ";". For example, symbol "R" no 2 and value "10k"
        /// with the point hidden give "R 2;10k". If the symbol is hidden, the result is just "10k".
        /// </summary>
        private String CreateLabelText(string labelText, NodeTag tag) {
            if (tag.SymbolIsVisible && !string.IsNullOrEmpty(tag.Symbol)) {
                labelText += tag.Symbol;
                if (tag.SymbolNo >= 0) labelText += " " + tag.SymbolNo.ToString();
            }
            if (tag.ValueIsVisible && !string.IsNullOrEmpty(tag.Value)) {
                labelText = AddDelimeter(labelText);
                labelText += tag.Value;
            }
            if (tag.MeasPointIsVisible && !string.IsNullOrEmpty(tag.MeasurementPoint)) {
                labelText = AddDelimeter(labelText);
                labelText += tag.MeasurementPoint;
                if (tag.MeasurementPointNo >= 0) labelText += " " + tag.MeasurementPointNo.ToString();
            }
            return labelText;
        }

        private NodeTag CreateTag() {
            NodeTag tag = new NodeTag();
            tag.Symbol = TextBoxSymbol.Text;
            // Without the flag, SymbolNo keeps NodeTag's default, so an untouched spinner adds no
            // number.
            if (symbNoChanged) tag.SymbolNo = (int)numSymbolNo.Value;
            tag.SymbolIsVisible = CheckBoxSymbolIsVisible.Checked;
            tag.Value = TextBoxValue.Text;
            tag.ValueIsVisible = CheckBoxValueIsVisible.Checked;
            tag.MeasurementPoint = TextBoxMeasPoint.Text;
            if (measPointNoChanged) tag.MeasurementPointNo = (int)numMeasPointNo.Value;
            tag.MeasPointIsVisible = CheckBoxMeasPointVisible.Checked;
            return tag;
        }

        private string AddDelimeter(string labelText) {
            // An empty label gets no leading ";", and text already ending in ";" is not doubled.
            if (labelText.Length > 0 && !labelText.EndsWith(";")) labelText += ";";
            return labelText;
        }

        #endregion

        #region rotate events

        private void numRotate_ValueChanged(object sender, EventArgs e) {
            if (_node != null) {
                _node.RotationAngle = (float)numRotate.Value;
            }
        }

        private void ButtonReset_Click(object sender, EventArgs e) {
            if (_node != null) {
                // The spinner shows the reset angle too, so its next step starts from 0.
                _node.RotationAngle = 0;
                numRotate.Value = 0;
            }
        }

        private void ButtonP90_Click(object sender, EventArgs e) {
            if (_node != null) {
                // Relative turn, unlike numRotate which sets an absolute angle.
                _node.Rotate(90);
            }
        }

        private void ButtonM90_Click(object sender, EventArgs e) {
            if (_node != null) {
                _node.Rotate(-90);
            }
        }

        private void numSymbolNo_ValueChanged(object sender, EventArgs e) {
            // Once set, the flag stays true for the dialog's lifetime, so the number is always
            // written afterwards.
            symbNoChanged = true;
        }

        private void numMeasPointNo_ValueChanged(object sender, EventArgs e) {
            measPointNoChanged = true;
        }
        #endregion

    }
}
