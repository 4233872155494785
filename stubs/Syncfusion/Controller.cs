// Stand-in for the Syncfusion Essential Diagram library: the controller (tools, selection
// commands, clipboard) and the in-place text editor.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Routes mouse input to the active tool and carries out commands on the selection.</summary>
    public class DiagramController
    {
        private readonly Controls.Diagram diagram;
        private readonly List<Tool> tools = new List<Tool>();
        private Tool active;
        private PointF mouse;
        private static List<Node> clipboard;
        private static int pasteCount;

        internal DiagramController(Controls.Diagram diagram)
        {
            this.diagram = diagram;
            TextEditor = new TextEditor(this);
            active = new SelectTool(this);
            foreach (Tool t in new Tool[]
            {
                active, new PanTool(this), new ZoomTool(this), new RotateTool(this), new LineTool(this), new PolyLineTool(this),
                new OrthogonalLineTool(this), new PencilTool(this), new BezierTool(this), new CurveTool(this), new SplineTool(this),
                new ClosedCurveTool(this), new PolygonTool(this), new RectangleTool(this), new RoundRectTool(this), new EllipseTool(this),
                new SemiCircleTool(this), new TextTool(this), new BitmapTool(this), new LineConnectorTool(this),
                new DirectedLineConnectorTool(this), new OrthogonalConnectorTool(this)
            })
                tools.Add(t);
        }

        internal Controls.Diagram Diagram { get { return diagram; } }
        public Model Model { get { return diagram.Model; } }
        public DiagramView View { get { return diagram.View; } }
        public NodeCollection SelectionList { get { return diagram.View.SelectionList; } }
        public TextEditor TextEditor { get; private set; }
        /// <summary>Last mouse position over the diagram, in model units.</summary>
        public PointF MouseLocation { get { return mouse; } }
        /// <summary>Shift of each paste, in pixels at 100%.</summary>
        public SizeF PasteOffset { get; set; } = new SizeF(10, 10);
        public bool CanCopy { get { return SelectionList.Count > 0; } }
        public bool CanPaste { get { return clipboard != null && clipboard.Count > 0; } }

        public Tool ActiveTool
        {
            get { return active; }
            set { if (value != null) ActivateTool(value); }
        }

        internal bool IsBusy { get { return active.pressed; } }

        internal void SetMouse(Point screen) { mouse = View.ScreenToModel(screen); }

        // ---- tools ----

        public Tool[] GetAllTools() { return tools.ToArray(); }

        /// <summary>Adds a tool, replacing a registered tool of the same name.</summary>
        public void RegisterTool(Tool tool)
        {
            int i = tools.FindIndex(t => t.Name == tool.Name);
            if (i >= 0)
            {
                if (tools[i] == active && tools[i] != tool)
                    active = tool;
                tools[i] = tool;
            }
            else
                tools.Add(tool);
        }

        public void ActivateTool(string toolName)
        {
            Tool t = tools.Find(x => x.Name == toolName);
            if (t != null)
                Activate(t);
        }

        public void ActivateTool(Tool tool)
        {
            if (tool == null)
                return;
            if (!tools.Contains(tool))
                RegisterTool(tool);
            Activate(tool);
        }

        public void DeactivateTool(Tool tool)
        {
            if (tool != active)
                return;
            active.Cancel();
            active = tools.Find(t => t is SelectTool) ?? new SelectTool(this);
            diagram.Invalidate();
        }

        private void Activate(Tool t)
        {
            if (active != t)
            {
                active.Cancel();
                active = t;
            }
            diagram.Invalidate();
            diagram.EventSink.RaiseToolActivated(t);
        }

        internal void PaintFeedback(Graphics g) { active.PaintFeedback(g); }

        /// <summary>Topmost visible node under a screen point.</summary>
        internal Node NodeAt(Point screen, bool selectableOnly = false)
        {
            PointF p = View.ScreenToModel(screen);
            float tol = 4 / View.Scale;
            List<Node> order = View.DrawOrder();
            for (int i = order.Count - 1; i >= 0; i--)
            {
                Node n = order[i];
                if (selectableOnly && (!n.EditStyle.AllowSelect || !n.EditStyle.Enabled || !LayersEnabled(n)))
                    continue;
                if (n.HitTest(p, tol))
                    return n;
            }
            return null;
        }

        /// <summary>The visible port nearest to <paramref name="p"/> within <paramref name="tolerance"/> (model units).</summary>
        internal bool PortNear(PointF p, float tolerance, out PointF port)
        {
            port = p;
            float best = tolerance * tolerance;
            bool found = false;
            Stack<Node> todo = new Stack<Node>(View.DrawOrder());
            while (todo.Count > 0)
            {
                Node n = todo.Pop();
                Group g = n as Group;
                if (g != null)
                    foreach (Node c in g.Nodes)
                        todo.Push(c);
                List<ConnectionPoint> ports = new List<ConnectionPoint>(n.Ports);
                if (n.EnableCentralPort)
                    ports.Add(n.CentralPort);
                foreach (ConnectionPoint cp in ports)
                {
                    PointF w = n.ToWorld(cp.LocalPosition(n));
                    float d = (w.X - p.X) * (w.X - p.X) + (w.Y - p.Y) * (w.Y - p.Y);
                    if (d <= best)
                    {
                        best = d;
                        port = w;
                        found = true;
                    }
                }
            }
            return found;
        }

        private static bool LayersEnabled(Node n)
        {
            foreach (Layer l in n.Layers)
                if (!l.Enabled)
                    return false;
            return true;
        }

        internal List<Node> Selected()
        {
            List<Node> l = new List<Node>(SelectionList);
            l.Sort((a, b) => Model.Nodes.IndexOf(a).CompareTo(Model.Nodes.IndexOf(b)));
            return l;
        }

        private void InsertSelected(IList<Node> nodes, int index)
        {
            bool old = diagram.selectInserted;
            diagram.selectInserted = true;
            try { Model.InsertChildren(nodes, index); }
            finally { diagram.selectInserted = old; }
        }

        // ---- clipboard ----

        public void Copy()
        {
            if (!CanCopy)
                return;
            clipboard = new List<Node>();
            foreach (Node n in Selected())
                clipboard.Add((Node)n.Clone());
            pasteCount = 0;
        }

        public void Cut()
        {
            Copy();
            Delete();
        }

        public void Paste()
        {
            if (!CanPaste || Model == null)
                return;
            pasteCount++;
            float k = MeasureUnitsConverter.Convert(1, MeasureUnits.Pixel, Model.MeasurementUnits) * pasteCount;
            List<Node> copies = new List<Node>();
            foreach (Node n in clipboard)
            {
                Node c = (Node)n.Clone();
                c.Translate(PasteOffset.Width * k, PasteOffset.Height * k);
                copies.Add(c);
            }
            InsertSelected(copies, Model.Nodes.Count);
        }

        internal void Delete()
        {
            Model.BeginUpdate();
            foreach (Node n in Selected())
                if (n.EditStyle.AllowDelete && n.EditStyle.Enabled)
                    Model.RemoveChild(n);
            Model.EndUpdate();
        }

        public void SelectAll()
        {
            List<Node> all = View.DrawOrder().FindAll(n => n.EditStyle.AllowSelect && LayersEnabled(n));
            View.Select(all);
        }

        // ---- grouping and order ----

        public void Group()
        {
            List<Node> sel = Selected();
            if (sel.Count < 2)
                return;
            Model.BeginUpdate();
            int index = Model.Nodes.IndexOf(sel[sel.Count - 1]) - sel.Count + 1;
            foreach (Node n in sel)
                Model.RemoveChild(n);
            Group g = new Group(new NodeCollection(sel));
            InsertSelected(new Node[] { g }, index);
            Model.EndUpdate();
        }

        public void UnGroup()
        {
            Model.BeginUpdate();
            List<Node> result = new List<Node>();
            foreach (Node n in Selected())
            {
                Group g = n as Group;
                if (g == null)
                    continue;
                int index = Model.Nodes.IndexOf(g);
                Model.RemoveChild(g);
                List<Node> children = new List<Node>(g.Nodes);
                g.Nodes.items.Clear();
                foreach (Node c in children)
                    c.parent = null;
                InsertSelected(children, index);
                result.AddRange(children);
            }
            if (result.Count > 0)
                View.Select(result);
            Model.EndUpdate();
        }

        public void BringToFront() { Reorder(list => { foreach (Node n in Selected()) { list.Remove(n); list.Add(n); } }); }
        public void SendToBack() { Reorder(list => { List<Node> s = Selected(); s.Reverse(); foreach (Node n in s) { list.Remove(n); list.Insert(0, n); } }); }
        public void BringForward() { Reorder(list => { List<Node> s = Selected(); s.Reverse(); foreach (Node n in s) Swap(list, n, 1); }); }
        public void SendBackward() { Reorder(list => { foreach (Node n in Selected()) Swap(list, n, -1); }); }

        private static void Swap(List<Node> list, Node n, int dir)
        {
            int i = list.IndexOf(n), j = i + dir;
            if (i < 0 || j < 0 || j >= list.Count)
                return;
            list[i] = list[j];
            list[j] = n;
        }

        private void Reorder(Action<List<Node>> change)
        {
            if (Model == null || SelectionList.Count == 0)
                return;
            change(Model.Nodes.items);
            Model.Modified = true;
            Model.OnChanged();
        }

        // ---- arrangement ----

        internal static void MoveBy(Node n, float dx, float dy)
        {
            if (!n.EditStyle.CanMoveX) dx = 0;
            if (!n.EditStyle.CanMoveY) dy = 0;
            if (dx != 0 || dy != 0)
                n.PinPoint = new PointF(n.pin.X + dx, n.pin.Y + dy);
        }

        internal void Nudge(int dx, int dy)
        {
            SizeF s = View.Grid.SnapToGrid ? View.Grid.Spacing(Model.MeasurementUnits) : new SizeF(1 / View.Scale, 1 / View.Scale);
            foreach (Node n in Selected())
                MoveBy(n, dx * s.Width, dy * s.Height);
        }

        /// <summary>0 left, 1 centre, 2 right, 3 top, 4 middle, 5 bottom; relative to the first selected node.</summary>
        internal void Align(int how)
        {
            if (SelectionList.Count < 2)
                return;
            RectangleF r = SelectionList[0].BoundingRectangle;
            foreach (Node n in SelectionList)
            {
                RectangleF b = n.BoundingRectangle;
                switch (how)
                {
                    case 0: MoveBy(n, r.Left - b.Left, 0); break;
                    case 1: MoveBy(n, r.X + r.Width / 2 - b.X - b.Width / 2, 0); break;
                    case 2: MoveBy(n, r.Right - b.Right, 0); break;
                    case 3: MoveBy(n, 0, r.Top - b.Top); break;
                    case 4: MoveBy(n, 0, r.Y + r.Height / 2 - b.Y - b.Height / 2); break;
                    default: MoveBy(n, 0, r.Bottom - b.Bottom); break;
                }
            }
        }

        internal void SameSize(bool width, bool height)
        {
            if (SelectionList.Count < 2)
                return;
            SizeF s = SelectionList[0].Size;
            foreach (Node n in SelectionList)
                if (n.EditStyle.CanResize)
                    n.Size = new SizeF(width && n.EditStyle.AllowChangeWidth ? s.Width : n.Size.Width, height && n.EditStyle.AllowChangeHeight ? s.Height : n.Size.Height);
        }

        /// <summary>Spreads the selected nodes evenly between the outermost ones.</summary>
        internal void Space(bool across)
        {
            List<Node> l = new List<Node>(SelectionList);
            if (l.Count < 3)
                return;
            l.Sort((a, b) => across ? a.pin.X.CompareTo(b.pin.X) : a.pin.Y.CompareTo(b.pin.Y));
            float first = across ? l[0].pin.X : l[0].pin.Y, last = across ? l[l.Count - 1].pin.X : l[l.Count - 1].pin.Y;
            for (int i = 1; i < l.Count - 1; i++)
            {
                float target = first + (last - first) * i / (l.Count - 1);
                if (across)
                    MoveBy(l[i], target - l[i].pin.X, 0);
                else
                    MoveBy(l[i], 0, target - l[i].pin.Y);
            }
        }

        internal void RotateSelection(float degrees)
        {
            foreach (Node n in SelectionList)
                if (n.EditStyle.AllowRotate && n.EditStyle.Enabled)
                    n.Rotate(degrees);
        }

        internal void FlipSelection(bool horizontal)
        {
            foreach (Node n in SelectionList)
                if (n.EditStyle.Enabled)
                    n.Flip(horizontal);
        }
    }

    /// <summary>Text formatting of the selected text nodes, and in-place editing of their text.</summary>
    public class TextEditor
    {
        private readonly DiagramController controller;
        internal string family = FontFamily.GenericSansSerif.Name;
        private float pointSize = 10;
        private bool bold, italic, underline;
        private Color color = Color.Black;
        private StringAlignment alignment = StringAlignment.Near;
        private TextBox box;
        private TextNode editing;
        private bool editingNew;

        internal TextEditor(DiagramController controller) { this.controller = controller; }

        private TextNode First
        {
            get
            {
                foreach (Node n in controller.SelectionList)
                    if (n is TextNode)
                        return (TextNode)n;
                return null;
            }
        }

        private void Apply(Action<TextNode> a)
        {
            foreach (Node n in controller.SelectionList)
                if (n is TextNode)
                    a((TextNode)n);
            if (box != null)
                StyleBox();
        }

        public string FamilyName
        {
            get { return First != null ? First.FontStyle.Family : family; }
            set { family = value; Apply(t => t.FontStyle.Family = value); }
        }
        public float PointSize
        {
            get { return First != null ? First.FontStyle.PointSize : pointSize; }
            set { pointSize = value; Apply(t => t.FontStyle.PointSize = value); }
        }
        public bool Bold
        {
            get { return First != null ? First.FontStyle.Bold : bold; }
            set { bold = value; Apply(t => t.FontStyle.Bold = value); }
        }
        public bool Italic
        {
            get { return First != null ? First.FontStyle.Italic : italic; }
            set { italic = value; Apply(t => t.FontStyle.Italic = value); }
        }
        public bool Underline
        {
            get { return First != null ? First.FontStyle.Underline : underline; }
            set { underline = value; Apply(t => t.FontStyle.Underline = value); }
        }
        public Color TextColor
        {
            get { return First != null ? First.FontColorStyle.Color : color; }
            set { color = value; Apply(t => t.FontColorStyle.Color = value); }
        }
        public StringAlignment HorizontalAlignment
        {
            get { return First != null ? First.HorizontalAlignment : alignment; }
            set { alignment = value; Apply(t => t.HorizontalAlignment = value); }
        }

        public bool IsEditing { get { return box != null; } }

        /// <summary>Opens a text box over the node; Escape cancels (a new node goes), Ctrl+Enter or leaving it keeps the text.</summary>
        internal void BeginEdit(TextNode node, bool isNew = false)
        {
            EndEdit(true);
            editing = node;
            editingNew = isNew;
            Controls.Diagram d = controller.Diagram;
            RectangleF r = controller.View.ModelToScreen(node.BoundingRectangle);
            box = new TextBox { Multiline = true, Text = node.Text, BorderStyle = BorderStyle.FixedSingle };
            box.SetBounds((int)r.X, (int)r.Y, Math.Max(60, (int)r.Width), Math.Max(24, (int)r.Height));
            StyleBox();
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = true; }
                else if (e.KeyCode == Keys.Enter && e.Control) { EndEdit(true); e.Handled = true; }
            };
            box.LostFocus += (s, e) => EndEdit(true);
            d.Controls.Add(box);
            box.BringToFront();
            box.Focus();
        }

        private void StyleBox()
        {
            float px = controller.View.Scale * MeasureUnitsConverter.Convert(1, MeasureUnits.Point, controller.Model.MeasurementUnits);
            box.Font = editing.FontStyle.CreateFont(px);
            box.ForeColor = editing.FontColorStyle.Color;
        }

        internal void EndEdit(bool keep)
        {
            if (box == null)
                return;
            TextBox b = box;
            TextNode n = editing;
            box = null;
            editing = null;
            if (keep && n.Text != b.Text)
                n.Text = b.Text;
            else if (!keep && editingNew && n.Root != null)
                n.Root.RemoveChild(n);
            b.Parent.Controls.Remove(b);
            b.Dispose();
            controller.Diagram.Focus();
        }
    }
}
