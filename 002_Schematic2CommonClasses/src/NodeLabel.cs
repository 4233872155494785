/*
 * Builds and attaches text labels for nodes. CreateStandartNodeLabel assembles a
 * semicolon-separated string from the node's NodeTag and has CreateNodeLabel position it.
 * AddLabelToNode then replaces any existing labels on path nodes and groups with the new label.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

namespace Schematic2.Common.Classes
{
    [Serializable]
    public class NodeLabel
    {
        public static Syncfusion.Windows.Forms.Diagram.Label CreateNodeLabel(Node node, string labelText)
        {
            Syncfusion.Windows.Forms.Diagram.Label label = new Syncfusion.Windows.Forms.Diagram.Label(node, labelText);
            label.Position = Syncfusion.Windows.Forms.Diagram.Position.Custom;
            label.UpdatePosition = true;
            // These offsets place the label below the node. For example, an 80 by 40 node gets
            // offsets of 40 and 60: its horizontal middle, and 20 beyond its height.
            label.OffsetX = (node.Size.Width / 2);
            label.OffsetY = (node.Size.Height + 20);
            label.AdjustRotateAngle = true;
            return label;
        }

        public static Syncfusion.Windows.Forms.Diagram.Label CreateStandartNodeLabel(Node node)
        {
            string label = string.Empty;

            // An untagged node is given a fresh NodeTag, so this call changes the node as a side
            // effect.
            if (node.Tag == null)
                node.Tag = new NodeTag();
            NodeTag tag = (NodeTag)node.Tag;
            if (tag.SymbolIsVisible)
                label = label + tag.Symbol;
            if (tag.SymbolIsVisible && tag.SymbolNo >= 0)
                label = label + " " + tag.SymbolNo;
            // Value is added whenever its text is non-empty, and no visibility flag is checked for
            // it. For example, symbol R, number 3, value 10k and measurement point MP with number
            // -1 give "R 3;10k;MP".
            if (!string.IsNullOrEmpty(tag.Value.ToString()))
            {
                if (label.Length > 0)
                    label = label + ";";

                label = label + tag.Value;
            }

            if (tag.MeasPointIsVisible)
            {
                if (label.Length > 0)
                    label = label + ";";

                label = label + tag.MeasurementPoint;
                if (tag.MeasurementPointNo >= 0)
                    label = label + " " + tag.MeasurementPointNo;
            }
            return NodeLabel.CreateNodeLabel(node, label);
        }

        public static void AddLabelToNode(Node node, Syncfusion.Windows.Forms.Diagram.Label label)
        {
            // For any other node type, the node is left unchanged and the label is not attached.
            if (node is PathNode)
            {
                PathNode pn = (PathNode)node;
                pn.Labels.Clear();
                pn.Labels.Add(label);
            }
            else if (node is Group)
            {
                Group group = (Group)node;

                group.Labels.Clear();
                group.Labels.Add(label);
            }
        }
    }
}
