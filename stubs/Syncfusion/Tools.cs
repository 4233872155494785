// Stand-in for the Syncfusion Essential Diagram library: interactive tools (select, pan, zoom,
// rotate and the drawing tools whose CreateNode the project overrides).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Base of the tools; the diagram passes mouse input to the active tool.</summary>
    [Serializable]
    public class Tool
    {
        [NonSerialized] private DiagramController controller;
        [NonSerialized] private Cursor actionCursor;
        private readonly string name;
        internal bool pressed;
        internal Point downAt;

        public Tool(DiagramController controller, string name)
        {
            this.controller = controller;
            this.name = string.IsNullOrEmpty(name) ? GetType().Name : name;
        }

        protected Tool(DiagramController controller) : this(controller, null) { }

        public string Name { get { return name; } }
        public DiagramController Controller { get { return controller; } }
        /// <summary>When true the select tool comes back after one node has been drawn.</summary>
        public bool SingleActionTool { get; set; } = true;
        public Cursor ActionCursor { get { return actionCursor; } set { actionCursor = value; } }

        public virtual Tool ProcessMouseDown(MouseEventArgs evtArgs) { return this; }
        public virtual Tool ProcessMouseMove(MouseEventArgs evtArgs) { return this; }
        public virtual Tool ProcessMouseUp(MouseEventArgs evtArgs) { return this; }

        internal virtual void ProcessDoubleClick(MouseEventArgs e) { }
        internal virtual void Cancel() { }
        internal virtual void Finish() { }
        internal virtual void PaintFeedback(Graphics g) { }
        internal virtual Cursor CursorAt(Point p) { return null; }

        /// <summary>Connector tools start and end on a port close to the mouse.</summary>
        internal virtual bool ConnectsPorts { get { return false; } }

        internal bool IsClick(Point p) { return Math.Abs(p.X - downAt.X) < 3 && Math.Abs(p.Y - downAt.Y) < 3; }

        internal Model Model { get { return controller.Model; } }
        internal DiagramView View { get { return controller.View; } }

        /// <summary>Model point under a screen point, snapped to the grid when snapping is on.</summary>
        internal PointF ToModel(Point p, bool snap = true)
        {
            PointF m = View.ScreenToModel(p), port;
            if (ConnectsPorts && Controller.PortNear(m, 8 / View.Scale, out port))
                return port;
            return snap ? View.Grid.Snap(m, Model.MeasurementUnits) : m;
        }

        /// <summary>Model points in pixels: a tool's CreateNode gets pixels, and the model converts the node it builds.</summary>
        internal PointF[] ToPixels(params PointF[] pts)
        {
            float k = MeasureUnitsConverter.Convert(1, Model.MeasurementUnits, MeasureUnits.Pixel);
            PointF[] r = new PointF[pts.Length];
            for (int i = 0; i < pts.Length; i++)
                r[i] = new PointF(pts[i].X * k, pts[i].Y * k);
            return r;
        }

        /// <summary>Appends a created node (null or empty ones are skipped) and ends a single-action tool.</summary>
        internal void AddNode(Node node)
        {
            if (node != null && (node.Size.Width > 1e-4f || node.Size.Height > 1e-4f || node is Group))
            {
                // New text takes the editor's font family (the project's text tool sets the rest).
                if (node is TextNode && this is TextTool)
                    ((TextNode)node).FontStyle.Family = controller.TextEditor.family;
                Model.AppendChild(node);
                if (node is TextNode && this is TextTool)
                    controller.TextEditor.BeginEdit((TextNode)node, true);
            }
            if (SingleActionTool)
                controller.ActivateTool("SelectTool");
        }

        internal static void DrawScreen(Graphics g, PointF[] model, DiagramView view, bool closed)
        {
            if (model.Length < 2)
                return;
            PointF[] s = new PointF[model.Length];
            for (int i = 0; i < s.Length; i++)
                s[i] = view.ModelToScreen(model[i]);
            using (Pen p = new Pen(Color.Blue) { DashStyle = DashStyle.Dash })
                if (closed && s.Length > 2)
                    g.DrawPolygon(p, s);
                else
                    g.DrawLines(p, s);
        }
    }

    /// <summary>Selects, moves and resizes nodes.</summary>
    [Serializable]
    public class SelectTool : Tool
    {
        private enum Mode { None, Move, Resize, Band }
        private Mode mode;
        private PointF start, anchorStart, applied;
        private Node anchor;
        private int handle;
        private Point bandEnd;

        public SelectTool(DiagramController controller) : base(controller) { }

        private int HandleAt(Point p)
        {
            if (View.SelectionList.Count == 0)
                return -1;
            PointF[] h = DiagramView.Handles(View.SelectionBounds());
            for (int i = 0; i < h.Length; i++)
                if (Math.Abs(h[i].X - p.X) <= 4 && Math.Abs(h[i].Y - p.Y) <= 4)
                    return i;
            return -1;
        }

        private bool CanResize()
        {
            foreach (Node n in View.SelectionList)
                if (!n.EditStyle.CanResize || !n.EditStyle.CanMoveX && !n.EditStyle.CanMoveY)
                    return false;
            return true;
        }

        public override Tool ProcessMouseDown(MouseEventArgs e)
        {
            mode = Mode.None;
            start = ToModel(e.Location, false);
            handle = HandleAt(e.Location);
            if (handle >= 0 && CanResize())
            {
                mode = Mode.Resize;
                return this;
            }
            Node n = Controller.NodeAt(e.Location, true);
            bool add = (Control.ModifierKeys & (Keys.Shift | Keys.Control)) != 0;
            if (n != null)
            {
                if (add && View.SelectionList.Contains(n))
                {
                    View.SelectionList.Remove(n);
                    return this;
                }
                if (add)
                    View.SelectionList.Add(n);
                else if (!View.SelectionList.Contains(n))
                    View.Select(new[] { n });
                mode = Mode.Move;
                anchor = n;
                anchorStart = n.PinPoint;
                applied = PointF.Empty;
                return this;
            }
            if (!add)
                View.Select(new Node[0]);
            mode = Mode.Band;
            bandEnd = e.Location;
            return this;
        }

        public override Tool ProcessMouseMove(MouseEventArgs e)
        {
            if (!pressed)
                return this;
            PointF p = ToModel(e.Location, false);
            switch (mode)
            {
                case Mode.Move:
                    if (IsClick(e.Location) && applied.IsEmpty)
                        break;
                    PointF target = View.Grid.Snap(new PointF(anchorStart.X + p.X - start.X, anchorStart.Y + p.Y - start.Y), Model.MeasurementUnits);
                    float dx = target.X - anchorStart.X - applied.X, dy = target.Y - anchorStart.Y - applied.Y;
                    if (dx == 0 && dy == 0)
                        break;
                    applied = new PointF(applied.X + dx, applied.Y + dy);
                    foreach (Node n in View.SelectionList)
                        DiagramController.MoveBy(n, dx, dy);
                    break;
                case Mode.Resize:
                    Resize(View.Grid.Snap(p, Model.MeasurementUnits));
                    break;
                case Mode.Band:
                    bandEnd = e.Location;
                    Controller.Diagram.Invalidate();
                    break;
            }
            return this;
        }

        /// <summary>Moves the dragged handle of the selection's bounds to <paramref name="p"/>, scaling every node.</summary>
        private void Resize(PointF p)
        {
            RectangleF r = RectangleF.Empty;
            foreach (Node n in View.SelectionList)
                r = r.IsEmpty ? n.BoundingRectangle : RectangleF.Union(r, n.BoundingRectangle);
            float l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom, min = 2 / View.Scale;
            if (handle == 0 || handle == 6 || handle == 7) l = Math.Min(p.X, rt - min);
            if (handle == 2 || handle == 3 || handle == 4) rt = Math.Max(p.X, l + min);
            if (handle == 0 || handle == 1 || handle == 2) t = Math.Min(p.Y, b - min);
            if (handle == 4 || handle == 5 || handle == 6) b = Math.Max(p.Y, t + min);
            float sx = r.Width > 0 ? (rt - l) / r.Width : 1, sy = r.Height > 0 ? (b - t) / r.Height : 1;
            bool aspect = false, noW = false, noH = false;
            foreach (Node n in View.SelectionList)
            {
                aspect |= n.EditStyle.AspectRatio;
                noW |= !n.EditStyle.AllowChangeWidth;
                noH |= !n.EditStyle.AllowChangeHeight;
            }
            if (noW) sx = 1;
            if (noH) sy = 1;
            if (aspect && handle % 2 == 0)
                sx = sy = Math.Max(sx, sy);
            else if (aspect)
                sx = sy = handle == 1 || handle == 5 ? sy : sx;
            if (Math.Abs(sx - 1) < 1e-5 && Math.Abs(sy - 1) < 1e-5)
                return;
            PointF fixedPt = new PointF(handle == 0 || handle == 6 || handle == 7 ? r.Right : r.Left, handle == 0 || handle == 1 || handle == 2 ? r.Bottom : r.Top);
            foreach (Node n in View.SelectionList)
            {
                Model m = n.Root;
                if (m != null) m.EventSink.RaiseSizeChanging(n);
                n.ScaleAbout(fixedPt, 0, sx, sy);
                if (m != null) m.EventSink.RaiseSizeChanged(n);
                n.OnPropertyChanged("Size");
            }
        }

        public override Tool ProcessMouseUp(MouseEventArgs e)
        {
            if (mode == Mode.Band)
            {
                PointF a = View.ScreenToModel(downAt), b = View.ScreenToModel(e.Location);
                RectangleF band = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                if (band.Width > 0 && band.Height > 0)
                {
                    List<Node> hit = new List<Node>(View.SelectionList);
                    foreach (Node n in View.DrawOrder())
                        if (n.EditStyle.AllowSelect && n.EditStyle.Enabled && band.Contains(n.BoundingRectangle) && !hit.Contains(n))
                            hit.Add(n);
                    View.Select(hit);
                }
            }
            mode = Mode.None;
            return this;
        }

        internal override void ProcessDoubleClick(MouseEventArgs e)
        {
            TextNode t = Controller.NodeAt(e.Location, true) as TextNode;
            if (t != null)
                Controller.TextEditor.BeginEdit(t);
        }

        internal override void Cancel() { mode = Mode.None; }

        internal override void PaintFeedback(Graphics g)
        {
            if (mode != Mode.Band || !pressed)
                return;
            using (Pen p = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
                g.DrawRectangle(p, Math.Min(downAt.X, bandEnd.X), Math.Min(downAt.Y, bandEnd.Y), Math.Abs(bandEnd.X - downAt.X), Math.Abs(bandEnd.Y - downAt.Y));
        }

        internal override Cursor CursorAt(Point p)
        {
            if (ActionCursor != null && ActionCursor != Cursors.Default && ActionCursor != Cursors.Arrow)
                return null;
            int h = HandleAt(p);
            if (h >= 0)
                return h % 4 == 0 ? Cursors.SizeNWSE : h % 4 == 2 ? Cursors.SizeNESW : h % 4 == 1 ? Cursors.SizeNS : Cursors.SizeWE;
            Node n = Controller.NodeAt(p, true);
            return n != null && n.EditStyle.CanMoveX | n.EditStyle.CanMoveY ? Cursors.SizeAll : null;
        }
    }

    /// <summary>Drags the view.</summary>
    [Serializable]
    public class PanTool : Tool
    {
        private Point last;
        public PanTool(DiagramController controller) : base(controller) { SingleActionTool = false; ActionCursor = Cursors.Hand; }

        public override Tool ProcessMouseDown(MouseEventArgs e) { last = e.Location; return this; }

        public override Tool ProcessMouseMove(MouseEventArgs e)
        {
            if (pressed)
            {
                Controller.Diagram.SetScroll(Controller.Diagram.HValue - (e.X - last.X), Controller.Diagram.VValue - (e.Y - last.Y));
                last = e.Location;
            }
            return this;
        }
    }

    /// <summary>Click zooms in around the point, Shift+click zooms out.</summary>
    [Serializable]
    public class ZoomTool : Tool
    {
        public ZoomTool(DiagramController controller) : base(controller) { SingleActionTool = false; }

        public override Tool ProcessMouseUp(MouseEventArgs e)
        {
            PointF p = View.ScreenToModel(e.Location);
            View.Magnification = (Control.ModifierKeys & Keys.Shift) != 0 ? View.Magnification / 1.25f : View.Magnification * 1.25f;
            View.ScrollTo(p);
            return this;
        }
    }

    /// <summary>Turns the selection around its centre while dragging.</summary>
    [Serializable]
    public class RotateTool : Tool
    {
        private PointF centre;
        private float lastAngle;
        public RotateTool(DiagramController controller) : base(controller) { SingleActionTool = false; }

        private float AngleOf(Point p)
        {
            PointF m = View.ScreenToModel(p);
            return (float)(Math.Atan2(m.Y - centre.Y, m.X - centre.X) * 180 / Math.PI);
        }

        public override Tool ProcessMouseDown(MouseEventArgs e)
        {
            if (View.SelectionList.Count == 0)
            {
                Node n = Controller.NodeAt(e.Location, true);
                if (n != null)
                    View.Select(new[] { n });
            }
            RectangleF r = RectangleF.Empty;
            foreach (Node n in View.SelectionList)
                r = r.IsEmpty ? n.BoundingRectangle : RectangleF.Union(r, n.BoundingRectangle);
            centre = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            lastAngle = AngleOf(e.Location);
            return this;
        }

        public override Tool ProcessMouseMove(MouseEventArgs e)
        {
            if (!pressed || View.SelectionList.Count == 0)
                return this;
            float a = AngleOf(e.Location), d = Geometry.Wrap(a - lastAngle);
            if (Math.Abs(d) < 1)
                return this;
            lastAngle = a;
            foreach (Node n in View.SelectionList)
                if (n.EditStyle.AllowRotate && n.EditStyle.Enabled)
                {
                    n.RotateAbout(centre, d);
                    Model m = n.Root;
                    if (m != null) m.EventSink.RaiseRotationChanged(n);
                    n.OnPropertyChanged("RotationAngle");
                }
            return this;
        }
    }

    /// <summary>Tools drawing a node from a start and an end point.</summary>
    [Serializable]
    public abstract class TwoPointTool : Tool
    {
        private PointF a, b;

        protected TwoPointTool(DiagramController controller) : base(controller) { ActionCursor = Cursors.Cross; }

        protected virtual Node CreateNode(PointF ptStart, PointF ptEnd) { return new Line(ptStart, ptEnd); }

        public override Tool ProcessMouseDown(MouseEventArgs e) { a = b = ToModel(e.Location); return this; }

        public override Tool ProcessMouseMove(MouseEventArgs e)
        {
            if (pressed)
            {
                b = ToModel(e.Location);
                Controller.Diagram.Invalidate();
            }
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs e)
        {
            b = ToModel(e.Location);
            if (a != b)
            {
                PointF[] px = ToPixels(a, b);
                AddNode(CreateNode(px[0], px[1]));
            }
            return this;
        }

        internal override void PaintFeedback(Graphics g)
        {
            if (pressed)
                DrawScreen(g, new[] { a, b }, View, false);
        }
    }

    [Serializable]
    public class LineTool : TwoPointTool
    {
        public LineTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(PointF ptStart, PointF ptEnd) { return new Line(ptStart, ptEnd); }
    }

    [Serializable]
    public class BezierTool : TwoPointTool
    {
        public BezierTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(PointF ptStart, PointF ptEnd) { return new BezierCurve(ptStart, ptEnd); }
    }

    [Serializable]
    public class LineConnectorTool : TwoPointTool
    {
        public LineConnectorTool(DiagramController controller) : base(controller) { }
        internal override bool ConnectsPorts { get { return true; } }
        protected override Node CreateNode(PointF ptStart, PointF ptEnd) { return new LineConnector(ptStart, ptEnd); }
    }

    [Serializable]
    public class DirectedLineConnectorTool : TwoPointTool
    {
        public DirectedLineConnectorTool(DiagramController controller) : base(controller) { }
        internal override bool ConnectsPorts { get { return true; } }

        protected override Node CreateNode(PointF ptStart, PointF ptEnd)
        {
            LineConnector c = new LineConnector(ptStart, ptEnd);
            c.HeadDecorator.DecoratorShape = DecoratorShape.Filled45Arrow;
            return c;
        }
    }

    [Serializable]
    public class OrthogonalLineTool : TwoPointTool
    {
        public OrthogonalLineTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(PointF ptStart, PointF ptEnd) { return new OrthogonalConnector(ptStart, ptEnd); }
    }

    [Serializable]
    public class OrthogonalConnectorTool : TwoPointTool
    {
        public OrthogonalConnectorTool(DiagramController controller) : base(controller) { }
        internal override bool ConnectsPorts { get { return true; } }
        protected override Node CreateNode(PointF ptStart, PointF ptEnd) { return new OrthogonalConnector(ptStart, ptEnd); }
    }

    /// <summary>Tools collecting points: click adds a point, double-click or Enter finishes.</summary>
    [Serializable]
    public abstract class MultiPointTool : Tool
    {
        private readonly List<PointF> points = new List<PointF>();
        private PointF floating;

        protected MultiPointTool(DiagramController controller) : base(controller) { ActionCursor = Cursors.Cross; }

        protected virtual Node CreateNode(PointF[] pts) { return new PolylineNode(pts); }
        internal virtual int MinPoints { get { return 2; } }
        internal virtual bool Freehand { get { return false; } }
        internal virtual bool ClosedShape { get { return false; } }

        public override Tool ProcessMouseDown(MouseEventArgs e)
        {
            PointF p = ToModel(e.Location, !Freehand);
            if (points.Count == 0 || points[points.Count - 1] != p)
                points.Add(p);
            floating = p;
            return this;
        }

        public override Tool ProcessMouseMove(MouseEventArgs e)
        {
            if (points.Count == 0)
                return this;
            floating = ToModel(e.Location, !Freehand);
            if (Freehand && pressed && floating != points[points.Count - 1])
                points.Add(floating);
            Controller.Diagram.Invalidate();
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs e)
        {
            if (Freehand)
                Finish();
            return this;
        }

        internal override void ProcessDoubleClick(MouseEventArgs e) { Finish(); }

        internal override void Finish()
        {
            PointF[] pts = ToPixels(points.ToArray());
            points.Clear();
            if (pts.Length >= MinPoints)
                AddNode(CreateNode(pts));
        }

        internal override void Cancel() { points.Clear(); }

        internal override void PaintFeedback(Graphics g)
        {
            if (points.Count == 0)
                return;
            List<PointF> l = new List<PointF>(points);
            if (!Freehand)
                l.Add(floating);
            DrawScreen(g, l.ToArray(), View, ClosedShape);
        }
    }

    [Serializable]
    public class PolyLineTool : MultiPointTool
    {
        public PolyLineTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(PointF[] pts) { return new PolylineNode(pts); }
    }

    [Serializable]
    public class PencilTool : MultiPointTool
    {
        public PencilTool(DiagramController controller) : base(controller) { }
        internal override bool Freehand { get { return true; } }
        protected override Node CreateNode(PointF[] pts) { return new PolylineNode(pts); }
    }

    [Serializable]
    public class CurveTool : MultiPointTool
    {
        public CurveTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(PointF[] pts) { return new CurveNode(pts); }
    }

    [Serializable]
    public class SplineTool : MultiPointTool
    {
        public SplineTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(PointF[] pts) { return new SplineNode(pts); }
    }

    [Serializable]
    public class ClosedCurveTool : MultiPointTool
    {
        public ClosedCurveTool(DiagramController controller) : base(controller) { }
        internal override int MinPoints { get { return 3; } }
        internal override bool ClosedShape { get { return true; } }
        protected override Node CreateNode(PointF[] pts) { return new ClosedCurveNode(pts); }
    }

    [Serializable]
    public class PolygonTool : MultiPointTool
    {
        public PolygonTool(DiagramController controller) : base(controller) { }
        internal override int MinPoints { get { return 3; } }
        internal override bool ClosedShape { get { return true; } }
        protected override Node CreateNode(PointF[] pts) { return new Polygon(pts); }
    }

    /// <summary>Tools drawing a node in a dragged rectangle.</summary>
    [Serializable]
    public abstract class RectangleToolBase : Tool
    {
        private PointF a, b;

        protected RectangleToolBase(DiagramController controller) : base(controller) { ActionCursor = Cursors.Cross; }

        protected virtual Node CreateNode(RectangleF rectBounding) { return new Rectangle(rectBounding); }

        /// <summary>Size in pixels used when the user only clicks (none: the click's empty rectangle is passed on).</summary>
        internal virtual SizeF ClickSize { get { return SizeF.Empty; } }

        public override Tool ProcessMouseDown(MouseEventArgs e) { a = b = ToModel(e.Location); return this; }

        public override Tool ProcessMouseMove(MouseEventArgs e)
        {
            if (pressed)
            {
                b = ToModel(e.Location);
                Controller.Diagram.Invalidate();
            }
            return this;
        }

        public override Tool ProcessMouseUp(MouseEventArgs e)
        {
            b = ToModel(e.Location);
            PointF[] px = ToPixels(a, b);
            RectangleF r = RectangleF.FromLTRB(Math.Min(px[0].X, px[1].X), Math.Min(px[0].Y, px[1].Y), Math.Max(px[0].X, px[1].X), Math.Max(px[0].Y, px[1].Y));
            if (r.Width * View.Magnification / 100 < 3 && r.Height * View.Magnification / 100 < 3 && !ClickSize.IsEmpty)
                r.Size = ClickSize;
            AddNode(CreateNode(r));
            return this;
        }

        internal override void PaintFeedback(Graphics g)
        {
            if (pressed)
                DrawScreen(g, new[] { a, new PointF(b.X, a.Y), b, new PointF(a.X, b.Y) }, View, true);
        }
    }

    [Serializable]
    public class RectangleTool : RectangleToolBase
    {
        public RectangleTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(RectangleF rectBounding) { return new Rectangle(rectBounding); }
    }

    [Serializable]
    public class RoundRectTool : RectangleToolBase
    {
        public RoundRectTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(RectangleF rectBounding) { return new RoundRect(rectBounding); }
    }

    [Serializable]
    public class EllipseTool : RectangleToolBase
    {
        public EllipseTool(DiagramController controller) : base(controller) { }
        protected override Node CreateNode(RectangleF rectBounding) { return new Ellipse(rectBounding); }
    }

    [Serializable]
    public class SemiCircleTool : RectangleToolBase
    {
        private readonly FillStyle fillStyle = new FillStyle();

        public SemiCircleTool(DiagramController controller) : base(controller) { }

        public SemiCircleType SemiCircleType { get; set; } = SemiCircleType.Top;
        /// <summary>Fill given to new semicircles.</summary>
        public FillStyle FillStyle { get { return fillStyle; } }

        protected override Node CreateNode(RectangleF rectBounding)
        {
            SemiCircle s = new SemiCircle(rectBounding) { Type = SemiCircleType };
            s.FillStyle.Color = fillStyle.Color;
            return s;
        }
    }

    [Serializable]
    public class TextTool : RectangleToolBase
    {
        public TextTool(DiagramController controller) : base(controller) { ActionCursor = Cursors.IBeam; }
        internal override SizeF ClickSize { get { return new SizeF(120, 24); } }
        protected override Node CreateNode(RectangleF rectBounding) { return new TextNode("", rectBounding); }
    }

    /// <summary>Inserts a picture chosen from a file.</summary>
    [Serializable]
    public class BitmapTool : RectangleToolBase
    {
        public BitmapTool(DiagramController controller) : base(controller) { }

        public virtual Node CreateNode(Image imgToInsert, RectangleF rectNodeBounds)
        {
            if (imgToInsert == null)
                return null;
            if (rectNodeBounds.Width <= 0 || rectNodeBounds.Height <= 0)
                rectNodeBounds.Size = imgToInsert.Size;
            return new BitmapNode(imgToInsert, rectNodeBounds);
        }

        protected override Node CreateNode(RectangleF rectBounding)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff;*.ico|All files|*.*" })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return null;
                return CreateNode(Image.FromFile(dlg.FileName), rectBounding);
            }
        }
    }
}
