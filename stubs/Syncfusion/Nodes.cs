// Stand-in for the Syncfusion Essential Diagram library: nodes, labels, ports and the
// collections that hold them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>
    /// Base of every diagram element. Geometry is kept as a frame: PinPoint (centre, in the node's
    /// MeasurementUnit, which is the model's once the node joins one), Size (unrotated), RotationAngle and two flips. Shapes are described in the node's
    /// own coordinates, whose origin is the unrotated top-left corner of the frame.
    /// </summary>
    [Serializable]
    public abstract class Node : ICloneable
    {
        private string name;
        private object tag;
        internal PointF pin;
        internal SizeF size;
        internal float angle;
        internal bool flipX, flipY;
        private LineStyle lineStyle;
        private EditStyle editStyle;
        private LayerCollection layers = new LayerCollection();
        private PortCollection ports;
        private LabelCollection labels;
        private ConnectionPoint centralPort;
        private bool enableCentralPort = true, printPorts = true, visible = true;
        private MeasureUnits measurementUnit = MeasureUnits.Pixel;
        internal Group parent;
        [NonSerialized] internal Model model;
        /// <summary>Set while printing (ports then follow PrintPorts) and while drawing icons (no ports).</summary>
        [ThreadStatic] internal static bool printing, hidePorts;

        protected Node()
        {
            lineStyle = new LineStyle { owner = this };
            editStyle = new EditStyle { owner = this };
            ports = new PortCollection { owner = this };
            labels = new LabelCollection { owner = this };
            centralPort = new ConnectionPoint { Position = Position.Center };
        }

        public string Name
        {
            get { return name; }
            set { if (name != value) { name = value; OnPropertyChanged("Name"); } }
        }
        public object Tag { get { return tag; } set { tag = value; OnPropertyChanged("Tag"); } }

        /// <summary>Names a node without raising a change (automatic names on insertion).</summary>
        internal void SetDefaultName(string value) { name = value; }
        public LineStyle LineStyle { get { return lineStyle; } }
        public EditStyle EditStyle { get { return editStyle; } }
        public LayerCollection Layers { get { return layers; } }
        public PortCollection Ports { get { return ports; } }
        public LabelCollection Labels { get { return labels; } }
        public ConnectionPoint CentralPort { get { return centralPort; } }
        public bool EnableCentralPort { get { return enableCentralPort; } set { enableCentralPort = value; OnPropertyChanged("EnableCentralPort"); } }
        public bool PrintPorts { get { return printPorts; } set { printPorts = value; } }
        public bool Visible { get { return visible; } set { visible = value; OnPropertyChanged("Visible"); } }
        /// <summary>Unit of the node's geometry (Pixel for new nodes); setting it converts the geometry, keeping the physical size.</summary>
        public MeasureUnits MeasurementUnit { get { return measurementUnit; } set { SetUnits(value); } }

        /// <summary>Converts the geometry (and label offsets) into <paramref name="units"/> around the origin.</summary>
        internal void SetUnits(MeasureUnits units)
        {
            float k = MeasureUnitsConverter.Convert(1, measurementUnit, units);
            if (k != 1)
                ScaleAbout(PointF.Empty, 0, k, k);
            TakeUnits(units, k);
        }

        /// <summary>Records the unit of geometry already in it (also the children's); label offsets scale by <paramref name="k"/>.</summary>
        internal virtual void TakeUnits(MeasureUnits units, float k)
        {
            measurementUnit = units;
            foreach (Label l in labels)
            {
                l.OffsetX *= k;
                l.OffsetY *= k;
            }
        }

        /// <summary>Model the node (or its top group) belongs to, or null.</summary>
        internal Model Root { get { return parent != null ? parent.Root : model; } }
        internal MeasureUnits Units { get { Model m = Root; return m != null ? m.MeasurementUnits : measurementUnit; } }
        internal float UnitsPerPixel { get { return MeasureUnitsConverter.Convert(1, MeasureUnits.Pixel, Units); } }

        public PointF PinPoint
        {
            get { return pin; }
            set { if (pin != value) { Translate(value.X - pin.X, value.Y - pin.Y); OnPropertyChanged("PinPoint"); } }
        }

        public virtual SizeF Size
        {
            get { return size; }
            set
            {
                if (size == value)
                    return;
                Model m = Root;
                if (m != null) m.EventSink.RaiseSizeChanging(this);
                Resize(size.Width > 0 ? value.Width / size.Width : 1, size.Height > 0 ? value.Height / size.Height : 1);
                if (size.Width == 0) size.Width = value.Width;
                if (size.Height == 0) size.Height = value.Height;
                if (m != null) m.EventSink.RaiseSizeChanged(this);
                OnPropertyChanged("Size");
            }
        }

        public float RotationAngle
        {
            get { return angle; }
            set { if (angle != value) Rotate(value - angle); }
        }

        /// <summary>Axis-aligned bounds in model coordinates.</summary>
        public virtual RectangleF BoundingRectangle
        {
            get
            {
                PointF[] c = { PointF.Empty, new PointF(size.Width, 0), new PointF(size.Width, size.Height), new PointF(0, size.Height) };
                using (Matrix m = LocalToWorld())
                    m.TransformPoints(c);
                return Geometry.Bounds(c);
            }
        }

        /// <summary>Rotates by <paramref name="degrees"/> around the pin point (relative).</summary>
        public void Rotate(float degrees)
        {
            if (degrees == 0)
                return;
            RotateAbout(pin, degrees);
            Model m = Root;
            if (m != null) m.EventSink.RaiseRotationChanged(this);
            OnPropertyChanged("RotationAngle");
        }

        public void Scale(float sx, float sy)
        {
            Model m = Root;
            if (m != null) m.EventSink.RaiseSizeChanging(this);
            Resize(sx, sy);
            if (m != null) m.EventSink.RaiseSizeChanged(this);
            OnPropertyChanged("Size");
        }

        /// <summary>Mirrors left-right (<paramref name="horizontal"/>) or top-bottom in the node's own axes.</summary>
        public void Flip(bool horizontal)
        {
            ReflectAbout(pin, angle + (horizontal ? 90 : 0));
            OnPropertyChanged("Flip");
        }

        public virtual object Clone()
        {
            Node n = (Node)MemberwiseClone();
            n.parent = null;
            n.model = null;
            n.layers = new LayerCollection();
            n.lineStyle = (LineStyle)lineStyle.CloneFor(n);
            n.editStyle = (EditStyle)editStyle.CloneFor(n);
            n.centralPort = centralPort.ClonePort();
            n.ports = new PortCollection { owner = n };
            foreach (ConnectionPoint p in ports)
                n.ports.items.Add(p.ClonePort());
            n.labels = new LabelCollection { owner = n };
            foreach (Label l in labels)
                n.labels.items.Add(l.CloneFor(n));
            n.tag = Geometry.DeepCopy(tag);
            return n;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(name) ? GetType().Name : name;
        }

        // ---- geometry ----

        internal Matrix LocalToWorld()
        {
            Matrix m = new Matrix();
            m.Translate(pin.X, pin.Y);
            m.Rotate(angle);
            m.Scale(flipX ? -1 : 1, flipY ? -1 : 1);
            m.Translate(-size.Width / 2, -size.Height / 2);
            return m;
        }

        internal PointF ToWorld(PointF local)
        {
            PointF[] p = { local };
            using (Matrix m = LocalToWorld())
                m.TransformPoints(p);
            return p[0];
        }

        internal PointF ToLocal(PointF world)
        {
            PointF[] p = { world };
            using (Matrix m = LocalToWorld())
            {
                if (!m.IsInvertible)
                    return new PointF(world.X - pin.X + size.Width / 2, world.Y - pin.Y + size.Height / 2);
                m.Invert();
                m.TransformPoints(p);
            }
            return p[0];
        }

        internal virtual void Translate(float dx, float dy)
        {
            pin = new PointF(pin.X + dx, pin.Y + dy);
        }

        /// <summary>Scales the frame in its own axes, keeping the pin point.</summary>
        internal virtual void Resize(float sx, float sy)
        {
            size = new SizeF(size.Width * sx, size.Height * sy);
            foreach (ConnectionPoint p in ports)
            {
                p.OffsetX *= sx;
                p.OffsetY *= sy;
            }
        }

        internal virtual void RotateAbout(PointF c, float degrees)
        {
            pin = Geometry.Rotate(pin, c, degrees);
            angle += degrees;
        }

        /// <summary>Scales about <paramref name="c"/> along axes turned by <paramref name="axes"/> degrees (used by groups).</summary>
        internal virtual void ScaleAbout(PointF c, float axes, float sx, float sy)
        {
            PointF v = Geometry.Rotate(pin, c, -axes);
            pin = Geometry.Rotate(new PointF(c.X + (v.X - c.X) * sx, c.Y + (v.Y - c.Y) * sy), c, axes);
            double r = (angle - axes) * Math.PI / 180;
            if (Math.Abs(Math.Sin(r)) > 0.7071)
                Resize(sy, sx);
            else
                Resize(sx, sy);
        }

        /// <summary>Mirrors across the line through <paramref name="c"/> at <paramref name="phi"/> degrees.</summary>
        internal virtual void ReflectAbout(PointF c, float phi)
        {
            pin = Geometry.Reflect(pin, c, phi);
            float a = 2 * phi - angle;
            // Same transform either as (a, flipX, !flipY) or (a + 180, !flipX, flipY): keep the angle nearer the old one.
            if (Math.Abs(Geometry.Wrap(a - angle)) <= 90)
                flipY = !flipY;
            else
            {
                a += 180;
                flipX = !flipX;
            }
            angle = angle + Geometry.Wrap(a - angle);
        }

        /// <summary>True when <paramref name="pt"/> (model units) is on the node, within <paramref name="tolerance"/>.</summary>
        public virtual bool HitTest(PointF pt, float tolerance)
        {
            return InBox(pt, tolerance);
        }

        internal bool InBox(PointF pt, float tolerance)
        {
            PointF l = ToLocal(pt);
            return l.X >= -tolerance && l.Y >= -tolerance && l.X <= size.Width + tolerance && l.Y <= size.Height + tolerance;
        }

        // ---- drawing ----

        /// <summary>Draws the node on a graphics whose coordinates are model units.</summary>
        public void Draw(Graphics g)
        {
            if (!visible)
                return;
            GraphicsState st = g.Save();
            using (Matrix m = LocalToWorld())
                g.MultiplyTransform(m);
            DrawLocal(g);
            if ((!printing || printPorts) && !hidePorts)
                DrawPorts(g);
            g.Restore(st);
            foreach (Label l in labels)
                l.Draw(g);
        }

        /// <summary>Draws the shape in its own coordinates (the graphics is already transformed).</summary>
        protected virtual void DrawLocal(Graphics g)
        {
        }

        private void DrawPorts(Graphics g)
        {
            float upp = UnitsPerPixel;
            if (enableCentralPort)
                centralPort.Draw(g, this, upp);
            foreach (ConnectionPoint p in ports)
                p.Draw(g, this, upp);
        }

        // ---- change notification ----

        internal void OnPropertyChanged(string property)
        {
            Model m = Root;
            if (m != null)
                m.NodeChanged(this, property);
        }
    }

    /// <summary>A node drawn from a path built of points in its own coordinates.</summary>
    [Serializable]
    public class PathNode : Node
    {
        internal PointF[] pts;
        private Decorator head, tail;

        protected PathNode(PointF[] points)
        {
            SetPoints(points);
        }

        protected PathNode(RectangleF bounds)
        {
            SetPoints(new[] { bounds.Location, new PointF(bounds.Right, bounds.Top), new PointF(bounds.Right, bounds.Bottom), new PointF(bounds.Left, bounds.Bottom) });
        }

        /// <summary>Arrow at the last point.</summary>
        public Decorator HeadDecorator { get { return head ?? (head = new Decorator { owner = this }); } }
        /// <summary>Arrow at the first point.</summary>
        public Decorator TailDecorator { get { return tail ?? (tail = new Decorator { owner = this }); } }

        internal void SetPoints(PointF[] world)
        {
            if (world == null || world.Length == 0)
                world = new[] { PointF.Empty };
            RectangleF b = Geometry.Bounds(world);
            pin = new PointF(b.X + b.Width / 2, b.Y + b.Height / 2);
            size = b.Size;
            angle = 0;
            flipX = flipY = false;
            pts = new PointF[world.Length];
            for (int i = 0; i < world.Length; i++)
                pts[i] = new PointF(world[i].X - b.X, world[i].Y - b.Y);
        }

        internal override void Resize(float sx, float sy)
        {
            base.Resize(sx, sy);
            for (int i = 0; i < pts.Length; i++)
                pts[i] = new PointF(pts[i].X * sx, pts[i].Y * sy);
        }

        internal virtual bool Closed { get { return false; } }
        /// <summary>True when the interior is painted (clicks inside then hit the node).</summary>
        internal virtual bool FillVisible { get { return false; } }

        /// <summary>The outline in the node's own coordinates.</summary>
        protected virtual GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            if (pts.Length > 1)
                p.AddLines(pts);
            return p;
        }

        public override object Clone()
        {
            PathNode n = (PathNode)base.Clone();
            n.pts = (PointF[])pts.Clone();
            n.head = head == null ? null : head.CloneDecorator(n);
            n.tail = tail == null ? null : tail.CloneDecorator(n);
            return n;
        }

        public override RectangleF BoundingRectangle
        {
            get
            {
                using (GraphicsPath p = CreatePath())
                using (Matrix m = LocalToWorld())
                {
                    if (p.PointCount == 0)
                        return base.BoundingRectangle;
                    p.Transform(m);
                    return p.GetBounds();
                }
            }
        }

        public override bool HitTest(PointF pt, float tolerance)
        {
            if (!base.HitTest(pt, tolerance))
                return false;
            PointF l = ToLocal(pt);
            using (GraphicsPath p = CreatePath())
            {
                if (p.PointCount == 0)
                    return true;
                if (FillVisible && p.IsVisible(l))
                    return true;
                using (Pen pen = new Pen(Color.Black, Math.Max(2 * tolerance, LineStyle.LineWidth * UnitsPerPixel)))
                    if (p.IsOutlineVisible(l, pen))
                        return true;
                return size.Width <= 2 * tolerance && size.Height <= 2 * tolerance;
            }
        }

        protected override void DrawLocal(Graphics g)
        {
            float upp = UnitsPerPixel;
            using (GraphicsPath p = CreatePath())
            {
                FillPath(g, p);
                if (LineStyle.LineColor.A > 0)
                    using (Pen pen = LineStyle.CreatePen(upp))
                        g.DrawPath(pen, p);
            }
            if (!Closed && pts.Length > 1)
            {
                if (head != null)
                    head.Draw(g, pts[pts.Length - 1], pts[pts.Length - 2], upp);
                if (tail != null)
                    tail.Draw(g, pts[0], pts[1], upp);
            }
        }

        internal virtual void FillPath(Graphics g, GraphicsPath p)
        {
        }
    }

    /// <summary>A closed path with an interior.</summary>
    [Serializable]
    public class FilledPath : PathNode
    {
        private FillStyle fillStyle;

        protected FilledPath(PointF[] points) : base(points) { fillStyle = new FillStyle { owner = this }; }
        protected FilledPath(RectangleF bounds) : base(bounds) { fillStyle = new FillStyle { owner = this }; }

        public FillStyle FillStyle { get { return fillStyle; } }
        internal override bool Closed { get { return true; } }
        internal override bool FillVisible { get { return fillStyle.Color.A * fillStyle.ColorAlphaFactor > 0 || fillStyle.Type == FillStyleType.HatchBrush; } }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            if (pts.Length > 2)
                p.AddPolygon(pts);
            else if (pts.Length == 2)
                p.AddLines(pts);
            return p;
        }

        internal override void FillPath(Graphics g, GraphicsPath p)
        {
            using (Brush b = fillStyle.CreateBrush())
            {
                if (fillStyle.Type != FillStyleType.HatchBrush)
                {
                    g.FillPath(b, p);
                    return;
                }
                // Hatch patterns keep their pixel size: fill in device coordinates.
                using (GraphicsPath dp = (GraphicsPath)p.Clone())
                using (Matrix m = g.Transform)
                {
                    dp.Transform(m);
                    GraphicsState st = g.Save();
                    g.ResetTransform();
                    g.FillPath(b, dp);
                    g.Restore(st);
                }
            }
        }

        public override object Clone()
        {
            FilledPath n = (FilledPath)base.Clone();
            n.fillStyle = (FillStyle)fillStyle.CloneFor(n);
            return n;
        }
    }

    [Serializable]
    public class Rectangle : FilledPath
    {
        public Rectangle(RectangleF bounds) : base(bounds) { }
        public Rectangle(float x, float y, float width, float height) : base(new RectangleF(x, y, width, height)) { }
        public Rectangle(float x, float y, float width, float height, MeasureUnits units) : this(x, y, width, height) { TakeUnits(units, 1); }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            p.AddRectangle(new RectangleF(PointF.Empty, size));
            return p;
        }
    }

    [Serializable]
    public class Ellipse : FilledPath
    {
        public Ellipse(RectangleF bounds) : base(bounds) { }
        public Ellipse(float x, float y, float width, float height) : base(new RectangleF(x, y, width, height)) { }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            p.AddEllipse(new RectangleF(PointF.Empty, size));
            return p;
        }
    }

    [Serializable]
    public class RoundRect : FilledPath
    {
        public RoundRect(RectangleF bounds) : base(bounds) { }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            float w = size.Width, h = size.Height, d = Math.Min(Math.Min(w, h) / 2, 10 * UnitsPerPixel) * 2;
            if (d <= 0)
            {
                p.AddRectangle(new RectangleF(0, 0, w, h));
                return p;
            }
            p.AddArc(0, 0, d, d, 180, 90);
            p.AddArc(w - d, 0, d, d, 270, 90);
            p.AddArc(w - d, h - d, d, d, 0, 90);
            p.AddArc(0, h - d, d, d, 90, 90);
            p.CloseFigure();
            return p;
        }
    }

    [Serializable]
    public class Polygon : FilledPath
    {
        public Polygon(PointF[] points) : base(points) { }
    }

    [Serializable]
    public class SemiCircle : FilledPath
    {
        private SemiCircleType type = SemiCircleType.Top;

        public SemiCircle(RectangleF bounds) : base(bounds) { }

        public SemiCircleType Type { get { return type; } set { type = value; OnPropertyChanged("Type"); } }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            float w = Math.Max(size.Width, 0.001f), h = Math.Max(size.Height, 0.001f);
            switch (type)
            {
                case SemiCircleType.Top: p.AddArc(0, 0, w, 2 * h, 180, 180); break;
                case SemiCircleType.Bottom: p.AddArc(0, -h, w, 2 * h, 0, 180); break;
                case SemiCircleType.Left: p.AddArc(0, 0, 2 * w, h, 90, 180); break;
                default: p.AddArc(-w, 0, 2 * w, h, 270, 180); break;
            }
            p.CloseFigure();
            return p;
        }
    }

    [Serializable]
    public class ClosedCurveNode : FilledPath
    {
        public ClosedCurveNode(PointF[] points) : base(points) { }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            if (pts.Length > 2)
                p.AddClosedCurve(pts);
            else if (pts.Length == 2)
                p.AddLines(pts);
            return p;
        }
    }

    [Serializable]
    public class Line : PathNode
    {
        public Line(PointF ptStart, PointF ptEnd) : base(new[] { ptStart, ptEnd }) { }
    }

    [Serializable]
    public class PolylineNode : PathNode
    {
        public PolylineNode(PointF[] points) : base(points) { }
    }

    [Serializable]
    public class CurveNode : PathNode
    {
        public CurveNode(PointF[] points) : base(points) { }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            if (pts.Length > 2)
                p.AddCurve(pts);
            else if (pts.Length == 2)
                p.AddLines(pts);
            return p;
        }
    }

    [Serializable]
    public class SplineNode : CurveNode
    {
        public SplineNode(PointF[] points) : base(points) { }
    }

    [Serializable]
    public class BezierCurve : PathNode
    {
        /// <summary>An S-shaped curve from start to end.</summary>
        public BezierCurve(PointF ptStart, PointF ptEnd)
            : base(new[] { ptStart, new PointF((ptStart.X + ptEnd.X) / 2, ptStart.Y), new PointF((ptStart.X + ptEnd.X) / 2, ptEnd.Y), ptEnd }) { }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            if (pts.Length == 4)
                p.AddBezier(pts[0], pts[1], pts[2], pts[3]);
            else if (pts.Length > 1)
                p.AddLines(pts);
            return p;
        }
    }

    [Serializable]
    public class LineConnector : PathNode
    {
        public LineConnector(PointF ptStart, PointF ptEnd) : base(new[] { ptStart, ptEnd }) { }
    }

    [Serializable]
    public class OrthogonalConnector : PathNode
    {
        public OrthogonalConnector(PointF ptStart, PointF ptEnd)
            : base(new[] { ptStart, new PointF((ptStart.X + ptEnd.X) / 2, ptStart.Y), new PointF((ptStart.X + ptEnd.X) / 2, ptEnd.Y), ptEnd }) { }
    }

    [Serializable]
    public class PolyLineConnector : PathNode
    {
        public PolyLineConnector(PointF[] points) : base(points) { }
    }

    /// <summary>Text in a box; the box has a border (LineStyle) and a transparent fill by default.</summary>
    [Serializable]
    public class TextNode : FilledPath
    {
        private string text;
        private TextFontStyle fontStyle;
        private ColorStyle fontColorStyle;
        private StringAlignment hAlign = StringAlignment.Near, vAlign = StringAlignment.Near;

        public TextNode(string text) : this(text, new RectangleF(0, 0, 50, 10)) { }
        public TextNode(string text, RectangleF bounds) : base(bounds)
        {
            this.text = text ?? "";
            fontStyle = new TextFontStyle { owner = this };
            fontColorStyle = new ColorStyle { owner = this };
            FillStyle.Color = Color.Transparent;
        }
        public TextNode(string text, RectangleF bounds, MeasureUnits units) : this(text, bounds) { TakeUnits(units, 1); }

        public string Text { get { return text; } set { text = value ?? ""; OnPropertyChanged("Text"); } }
        public TextFontStyle FontStyle { get { return fontStyle; } }
        public ColorStyle FontColorStyle { get { return fontColorStyle; } }
        public StringAlignment HorizontalAlignment { get { return hAlign; } set { hAlign = value; OnPropertyChanged("HorizontalAlignment"); } }
        public StringAlignment VerticalAlignment { get { return vAlign; } set { vAlign = value; OnPropertyChanged("VerticalAlignment"); } }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath p = new GraphicsPath();
            p.AddRectangle(new RectangleF(PointF.Empty, size));
            return p;
        }

        internal float UnitsPerPoint { get { return MeasureUnitsConverter.Convert(1, MeasureUnits.Point, Units); } }

        public override bool HitTest(PointF pt, float tolerance) { return InBox(pt, tolerance); }

        /// <summary>Resizes the box to the text around its pin point, wrapping at <paramref name="maxSize"/>.Width; returns the new size.</summary>
        public SizeF SizeToText(SizeF maxSize)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = fontStyle.CreateFont(UnitsPerPoint))
            {
                SizeF s = g.MeasureString(text.Length > 0 ? text : " ", f, (int)Math.Ceiling(maxSize.Width > 0 ? maxSize.Width : 100000f));
                Size = s;
                return s;
            }
        }

        protected override void DrawLocal(Graphics g)
        {
            base.DrawLocal(g);
            if (text.Length == 0)
                return;
            using (Font f = fontStyle.CreateFont(UnitsPerPoint))
            using (Brush b = new SolidBrush(fontColorStyle.Color))
            using (StringFormat sf = new StringFormat { Alignment = hAlign, LineAlignment = vAlign })
                g.DrawString(text, f, b, new RectangleF(PointF.Empty, size), sf);
        }

        public override object Clone()
        {
            TextNode n = (TextNode)base.Clone();
            n.fontStyle = (TextFontStyle)fontStyle.CloneFor(n);
            n.fontColorStyle = (ColorStyle)fontColorStyle.CloneFor(n);
            return n;
        }
    }

    [Serializable]
    public class BitmapNode : Node
    {
        private Image image;

        public BitmapNode(Image image) : this(image, new RectangleF(PointF.Empty, image.Size)) { }
        public BitmapNode(Image image, RectangleF bounds)
        {
            this.image = image;
            pin = new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            size = bounds.Size;
        }
        public BitmapNode(string fileName) : this(Image.FromFile(fileName)) { }

        public Image Image { get { return image; } set { image = value; OnPropertyChanged("Image"); } }

        protected override void DrawLocal(Graphics g)
        {
            if (image != null)
                g.DrawImage(image, new RectangleF(PointF.Empty, size));
        }

        public override object Clone()
        {
            BitmapNode n = (BitmapNode)base.Clone();
            n.image = image == null ? null : (Image)image.Clone();
            return n;
        }
    }

    /// <summary>Several nodes moved, scaled and drawn as one. Children keep model coordinates.</summary>
    [Serializable]
    public class Group : Node
    {
        private NodeCollection children = new NodeCollection();

        public Group() { }

        public Group(NodeCollection nodes)
        {
            foreach (Node n in nodes)
                Add(n);
            UpdateFrame();
        }

        public int ChildCount { get { return children.Count; } }
        public NodeCollection Nodes { get { return children; } }
        public Node GetChild(int index) { return children[index]; }

        public int AppendChild(Node child)
        {
            Add(child);
            if (angle == 0 && !flipX && !flipY)
                UpdateFrame();
            OnPropertyChanged("Nodes");
            return children.Count - 1;
        }

        /// <summary>A child joins in the group's unit; an empty free group takes the first child's.</summary>
        private void Add(Node child)
        {
            if (children.Count == 0 && parent == null && model == null)
                TakeUnits(child.MeasurementUnit, 1);
            else
                child.SetUnits(MeasurementUnit);
            child.parent = this;
            child.model = null;
            children.Add(child);
        }

        internal void UpdateFrame()
        {
            if (children.Count == 0)
                return;
            RectangleF b = BoundingRectangle;
            pin = new PointF(b.X + b.Width / 2, b.Y + b.Height / 2);
            size = b.Size;
        }

        public override RectangleF BoundingRectangle
        {
            get
            {
                if (children.Count == 0)
                    return base.BoundingRectangle;
                RectangleF r = children[0].BoundingRectangle;
                for (int i = 1; i < children.Count; i++)
                    r = RectangleF.Union(r, children[i].BoundingRectangle);
                return r;
            }
        }

        internal override void TakeUnits(MeasureUnits units, float k)
        {
            base.TakeUnits(units, k);
            foreach (Node n in children)
                n.TakeUnits(units, k);
        }

        internal override void Translate(float dx, float dy)
        {
            base.Translate(dx, dy);
            foreach (Node n in children)
                n.Translate(dx, dy);
        }

        internal override void Resize(float sx, float sy)
        {
            foreach (Node n in children)
                n.ScaleAbout(pin, angle, sx, sy);
            base.Resize(sx, sy);
        }

        internal override void ScaleAbout(PointF c, float axes, float sx, float sy)
        {
            foreach (Node n in children)
                n.ScaleAbout(c, axes, sx, sy);
            PointF v = Geometry.Rotate(pin, c, -axes);
            pin = Geometry.Rotate(new PointF(c.X + (v.X - c.X) * sx, c.Y + (v.Y - c.Y) * sy), c, axes);
            base.Resize(sx, sy);
        }

        internal override void RotateAbout(PointF c, float degrees)
        {
            base.RotateAbout(c, degrees);
            foreach (Node n in children)
                n.RotateAbout(c, degrees);
        }

        internal override void ReflectAbout(PointF c, float phi)
        {
            base.ReflectAbout(c, phi);
            foreach (Node n in children)
                n.ReflectAbout(c, phi);
        }

        public override bool HitTest(PointF pt, float tolerance)
        {
            foreach (Node n in children)
                if (n.Visible && n.HitTest(pt, tolerance))
                    return true;
            return false;
        }

        protected override void DrawLocal(Graphics g)
        {
            // Children are in model coordinates: undo the frame transform for them.
            using (Matrix m = LocalToWorld())
            {
                m.Invert();
                g.MultiplyTransform(m);
            }
            foreach (Node n in children)
                n.Draw(g);
            using (Matrix m = LocalToWorld())
                g.MultiplyTransform(m);
        }

        public override object Clone()
        {
            Group g = (Group)base.Clone();
            g.children = new NodeCollection();
            foreach (Node n in children)
                g.Add((Node)n.Clone());
            return g;
        }
    }

    /// <summary>Text attached to a node.</summary>
    [Serializable]
    public class Label
    {
        private Node container;
        private TextFontStyle fontStyle = new TextFontStyle { PointSize = 8 };
        private ColorStyle fontColorStyle = new ColorStyle();

        public Label(Node node, string text)
        {
            container = node;
            Text = text ?? "";
            Position = Position.Center;
        }

        public string Text { get; set; }
        public Position Position { get; set; }
        public bool UpdatePosition { get; set; }
        /// <summary>Position of the text centre in the node's own coordinates (Position.Custom).</summary>
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        /// <summary>When true the text turns with the node.</summary>
        public bool AdjustRotateAngle { get; set; }
        public bool Visible { get; set; } = true;
        public TextFontStyle FontStyle { get { return fontStyle; } }
        public ColorStyle FontColorStyle { get { return fontColorStyle; } }
        public Node Container { get { return container; } }

        internal Label CloneFor(Node node)
        {
            Label l = (Label)MemberwiseClone();
            l.container = node;
            l.fontStyle = (TextFontStyle)fontStyle.CloneFor(null);
            l.fontColorStyle = (ColorStyle)fontColorStyle.CloneFor(null);
            return l;
        }

        internal PointF LocalAnchor
        {
            get
            {
                SizeF s = container.size;
                switch (Position)
                {
                    case Position.Custom: return new PointF(OffsetX, OffsetY);
                    case Position.MiddleLeft: return new PointF(0, s.Height / 2);
                    case Position.MiddleRight: return new PointF(s.Width, s.Height / 2);
                    case Position.TopCenter: return new PointF(s.Width / 2, 0);
                    case Position.BottomCenter: return new PointF(s.Width / 2, s.Height);
                    default: return new PointF(s.Width / 2, s.Height / 2);
                }
            }
        }

        internal void Draw(Graphics g)
        {
            if (!Visible || string.IsNullOrEmpty(Text))
                return;
            PointF at = container.ToWorld(LocalAnchor);
            GraphicsState st = g.Save();
            g.TranslateTransform(at.X, at.Y);
            if (AdjustRotateAngle)
                g.RotateTransform(container.angle);
            using (Font f = fontStyle.CreateFont(MeasureUnitsConverter.Convert(1, MeasureUnits.Point, container.Units)))
            using (Brush b = new SolidBrush(fontColorStyle.Color))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(Text, f, b, PointF.Empty, sf);
            g.Restore(st);
        }
    }

    /// <summary>A point of a node where connectors attach.</summary>
    [Serializable]
    public class ConnectionPoint
    {
        private FillStyle fillStyle = new FillStyle();
        private LineStyle lineStyle = new LineStyle();

        public ConnectionPoint()
        {
            Position = Position.Custom;
            VisualType = PortVisualType.XPort;
            ConnectionPointSize = ConnectionPointSize.Small;
        }

        public Position Position { get; set; }
        public PortVisualType VisualType { get; set; }
        public ConnectionPointSize ConnectionPointSize { get; set; }
        public FillStyle FillStyle { get { return fillStyle; } }
        public LineStyle LineStyle { get { return lineStyle; } }
        /// <summary>Location in the owner's own coordinates (Position.Custom); 0,0 means its centre.</summary>
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
        public bool Visible { get; set; } = true;

        internal ConnectionPoint ClonePort()
        {
            ConnectionPoint p = (ConnectionPoint)MemberwiseClone();
            p.fillStyle = (FillStyle)fillStyle.CloneFor(null);
            p.lineStyle = (LineStyle)lineStyle.CloneFor(null);
            return p;
        }

        internal PointF LocalPosition(Node node)
        {
            SizeF s = node.size;
            switch (Position)
            {
                case Position.MiddleLeft: return new PointF(0, s.Height / 2);
                case Position.MiddleRight: return new PointF(s.Width, s.Height / 2);
                case Position.TopCenter: return new PointF(s.Width / 2, 0);
                case Position.BottomCenter: return new PointF(s.Width / 2, s.Height);
                case Position.Custom:
                    if (OffsetX != 0 || OffsetY != 0)
                        return new PointF(OffsetX, OffsetY);
                    break;
            }
            return new PointF(s.Width / 2, s.Height / 2);
        }

        /// <summary>Draws the port mark; the graphics is in the node's own coordinates.</summary>
        internal void Draw(Graphics g, Node node, float upp)
        {
            if (!Visible)
                return;
            PointF c = LocalPosition(node);
            float r = (ConnectionPointSize == ConnectionPointSize.Large ? 6 : ConnectionPointSize == ConnectionPointSize.Medium ? 4.5f : 3) * upp;
            using (Pen pen = new Pen(lineStyle.LineColor == Color.Black && VisualType == PortVisualType.XPort ? Color.SteelBlue : lineStyle.LineColor, Math.Max(lineStyle.LineWidth, 1) * upp))
            using (Brush b = fillStyle.CreateBrush())
            {
                pen.DashStyle = lineStyle.DashStyle == DashStyle.Custom ? DashStyle.Solid : lineStyle.DashStyle;
                switch (VisualType)
                {
                    case PortVisualType.Eye:
                    case PortVisualType.Circle:
                        g.FillEllipse(b, c.X - r, c.Y - r, 2 * r, 2 * r);
                        g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                        if (VisualType == PortVisualType.Eye)
                            g.FillEllipse(Brushes.Black, c.X - r / 3, c.Y - r / 3, 2 * r / 3, 2 * r / 3);
                        break;
                    case PortVisualType.InvertedTriangle:
                        PointF[] t = { new PointF(c.X - r, c.Y - r), new PointF(c.X + r, c.Y - r), c };
                        g.FillPolygon(b, t);
                        g.DrawPolygon(pen, t);
                        break;
                    default:
                        g.DrawLine(pen, c.X - r, c.Y - r, c.X + r, c.Y + r);
                        g.DrawLine(pen, c.X - r, c.Y + r, c.X + r, c.Y - r);
                        break;
                }
            }
        }
    }

    /// <summary>A simple serializable list; changes mark the owning node as edited.</summary>
    [Serializable]
    public class ItemList<T> : IEnumerable<T>
    {
        internal List<T> items = new List<T>();
        internal Node owner;

        public int Count { get { return items.Count; } }
        public T this[int index] { get { return items[index]; } }
        public bool Contains(T item) { return items.Contains(item); }
        public int IndexOf(T item) { return items.IndexOf(item); }
        public void Add(T item) { items.Add(item); Changed(); }
        public void Insert(int index, T item) { items.Insert(Math.Max(0, Math.Min(index, items.Count)), item); Changed(); }
        public bool Remove(T item) { bool r = items.Remove(item); if (r) Changed(); return r; }
        public void RemoveAt(int index) { items.RemoveAt(index); Changed(); }
        public void Clear() { if (items.Count == 0) return; items.Clear(); Changed(); }
        public IEnumerator<T> GetEnumerator() { return new List<T>(items).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        protected virtual void Changed()
        {
            if (owner != null)
                owner.OnPropertyChanged(typeof(T).Name);
        }
    }

    [Serializable]
    public class PortCollection : ItemList<ConnectionPoint> { }

    [Serializable]
    public class LabelCollection : ItemList<Label> { }

    [Serializable]
    public class NodeCollection : ItemList<Node>
    {
        [NonSerialized] internal Action changed;

        public NodeCollection() { }
        public NodeCollection(IEnumerable<Node> nodes) { items.AddRange(nodes); }

        /// <summary>The node with this Name, or null.</summary>
        public Node this[string name] { get { return items.Find(n => n.Name == name); } }
        public Node First { get { return items.Count > 0 ? items[0] : null; } }

        /// <summary>Deep copy: a new collection of cloned nodes.</summary>
        public object Clone()
        {
            NodeCollection c = new NodeCollection();
            foreach (Node n in items)
                c.items.Add((Node)n.Clone());
            return c;
        }

        protected override void Changed()
        {
            if (changed != null)
                changed();
        }
    }

    internal static class Geometry
    {
        internal static RectangleF Bounds(PointF[] pts)
        {
            float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
            foreach (PointF p in pts)
            {
                x0 = Math.Min(x0, p.X); y0 = Math.Min(y0, p.Y);
                x1 = Math.Max(x1, p.X); y1 = Math.Max(y1, p.Y);
            }
            return RectangleF.FromLTRB(x0, y0, x1, y1);
        }

        internal static PointF Rotate(PointF p, PointF c, float degrees)
        {
            double a = degrees * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
            float dx = p.X - c.X, dy = p.Y - c.Y;
            return new PointF((float)(c.X + dx * cos - dy * sin), (float)(c.Y + dx * sin + dy * cos));
        }

        internal static PointF Reflect(PointF p, PointF c, float phi)
        {
            double a = 2 * phi * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
            float dx = p.X - c.X, dy = p.Y - c.Y;
            return new PointF((float)(c.X + dx * cos + dy * sin), (float)(c.Y + dx * sin - dy * cos));
        }

        /// <summary>Angle brought into (-180, 180].</summary>
        internal static float Wrap(float a)
        {
            a %= 360;
            if (a > 180) a -= 360;
            if (a <= -180) a += 360;
            return a;
        }

        /// <summary>Deep copy of a serializable object (tags travel with cloned nodes); others are shared.</summary>
        internal static object DeepCopy(object o)
        {
            if (o == null || o is string || o.GetType().IsPrimitive || !o.GetType().IsSerializable)
                return o;
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, o);
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }
    }
}
