// Stand-in for the Syncfusion Essential Diagram library: the view of a diagram (zoom, grid,
// page, painting, selection list, export and printing).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Grid drawn on the page; spacing is in MeasureUnit.</summary>
    public class DiagramGrid
    {
        private readonly Controls.Diagram owner;
        private GridStyle style = GridStyle.Point;
        private bool visible = true;
        private float hSpacing = 10, vSpacing = 10;
        private MeasureUnits unit = MeasureUnits.Pixel;
        private Color color = Color.Gray;
        private DashStyle dashStyle = DashStyle.Solid;

        internal DiagramGrid(Controls.Diagram owner) { this.owner = owner; }

        public GridStyle GridStyle { get { return style; } set { style = value; owner.Invalidate(); } }
        public bool Visible { get { return visible; } set { visible = value; owner.Invalidate(); } }
        /// <summary>The grid snaps by default (designers leave a default value out).</summary>
        public bool SnapToGrid { get; set; } = true;
        public float HorizontalSpacing { get { return hSpacing; } set { hSpacing = value; owner.Invalidate(); } }
        public float VerticalSpacing { get { return vSpacing; } set { vSpacing = value; owner.Invalidate(); } }
        public MeasureUnits MeasureUnit { get { return unit; } set { unit = value; owner.Invalidate(); } }
        public Color Color { get { return color; } set { color = value; owner.Invalidate(); } }
        public DashStyle DashStyle { get { return dashStyle; } set { dashStyle = value; owner.Invalidate(); } }
        public float DashOffset { get; set; }
        /// <summary>Grid lines closer than this many pixels are thinned out.</summary>
        public float MinPixelSpacing { get; set; } = 4;
        public bool InheritContainerMeasureUnits { get; set; }

        /// <summary>Spacing in model units.</summary>
        internal SizeF Spacing(MeasureUnits modelUnits)
        {
            return new SizeF(MeasureUnitsConverter.Convert(hSpacing, unit, modelUnits), MeasureUnitsConverter.Convert(vSpacing, unit, modelUnits));
        }

        internal PointF Snap(PointF p, MeasureUnits modelUnits)
        {
            SizeF s = Spacing(modelUnits);
            if (!SnapToGrid || s.Width <= 0 || s.Height <= 0)
                return p;
            return new PointF((float)Math.Round(p.X / s.Width) * s.Width, (float)Math.Round(p.Y / s.Height) * s.Height);
        }
    }

    public class PrintZoom
    {
        public bool UsePrintingZoom { get; set; }
        public int SheetsAcross { get; set; } = 1;
        public int SheetsDown { get; set; } = 1;
    }

    public class PageBorderStyle
    {
        public bool ShowBorder { get; set; } = true;
        public Color Color { get; set; } = Color.DimGray;
    }

    /// <summary>How a diagram's model is shown: magnification, scrolling, grid, page and selection.</summary>
    public class DiagramView
    {
        private readonly Controls.Diagram owner;
        private readonly NodeCollection selection = new NodeCollection();
        private readonly List<Node> lastSelection = new List<Node>();
        private float magnification = 100;
        private PageSettings pageSettings;
        internal const int Margin = 30;

        internal DiagramView(Controls.Diagram owner)
        {
            this.owner = owner;
            Grid = new DiagramGrid(owner);
            selection.changed = OnSelectionChanged;
        }

        public DiagramGrid Grid { get; private set; }
        public NodeCollection SelectionList { get { return selection; } }
        public PrintZoom PrintZoom { get; } = new PrintZoom();
        public PageBorderStyle PageBorderStyle { get; } = new PageBorderStyle();
        public Color BackgroundColor { get; set; } = Color.FromArgb(171, 171, 171);
        public System.Drawing.Rectangle ClientRectangle { get; set; }
        public bool MouseTrackingEnabled { get; set; }
        public RectangleF ScrollVirtualBounds { get; set; }
        /// <summary>Accepted for designer compatibility; the view always works with its diagram's controller.</summary>
        public DiagramController Controller { get { return owner.Controller; } set { } }
        public int Width { get { return DrawArea.Width; } }
        public int Height { get { return DrawArea.Height; } }

        /// <summary>Zoom in percent.</summary>
        public float Magnification
        {
            get { return magnification; }
            set
            {
                float v = Math.Max(5, Math.Min(3200, value));
                if (v == magnification)
                    return;
                System.Drawing.Rectangle a = DrawArea;
                PointF centre = ScreenToModel(new Point(a.X + a.Width / 2, a.Y + a.Height / 2));
                float old = magnification;
                magnification = v;
                owner.UpdateScrollBars();
                ScrollTo(centre);
                owner.Invalidate();
                owner.EventSink.RaiseMagnificationChanged(old, v);
            }
        }

        public PageSettings PageSettings
        {
            get
            {
                if (pageSettings == null)
                {
                    try { pageSettings = new PageSettings(); }
                    catch (Exception) { pageSettings = null; }
                    if (pageSettings == null)
                        throw new InvalidOperationException("No page settings available.");
                }
                return pageSettings;
            }
            set { pageSettings = value; }
        }

        public void RefreshPageSettings() { owner.Invalidate(); }

        // ---- coordinates ----

        internal MeasureUnits Units { get { return owner.Model != null ? owner.Model.MeasurementUnits : MeasureUnits.Pixel; } }
        /// <summary>Screen pixels per model unit at the current magnification.</summary>
        internal float Scale { get { return MeasureUnitsConverter.Convert(1, Units, MeasureUnits.Pixel) * magnification / 100f; } }

        /// <summary>Part of the control where the page is drawn (without rulers and scroll bars).</summary>
        internal System.Drawing.Rectangle DrawArea
        {
            get
            {
                System.Drawing.Rectangle r = owner.ScrollArea;
                if (owner.ShowRulers)
                    r = System.Drawing.Rectangle.FromLTRB(r.Left + Controls.Diagram.RulerSize, r.Top + Controls.Diagram.RulerSize, r.Right, r.Bottom);
                return r;
            }
        }

        /// <summary>Scrollable extent in model units: page plus content.</summary>
        internal RectangleF ModelExtent
        {
            get
            {
                Model m = owner.Model;
                if (m == null)
                    return RectangleF.Empty;
                if (extent == null)
                {
                    RectangleF r = new RectangleF(PointF.Empty, m.LogicalSize);
                    RectangleF b = m.GetBoundingRect();
                    extent = b.IsEmpty ? r : RectangleF.Union(r, b);
                }
                return extent.Value;
            }
        }

        /// <summary>Cached ModelExtent; cleared on every model change.</summary>
        internal RectangleF? extent;

        /// <summary>Screen position of model point (0,0).</summary>
        internal PointF Origin
        {
            get
            {
                System.Drawing.Rectangle a = DrawArea;
                RectangleF ext = ModelExtent;
                float k = Scale;
                float w = ext.Width * k + 2 * Margin, h = ext.Height * k + 2 * Margin;
                float x = w < a.Width ? a.X + (a.Width - w) / 2 : a.X - owner.HValue;
                float y = h < a.Height ? a.Y + (a.Height - h) / 2 : a.Y - owner.VValue;
                return new PointF(x + Margin - ext.X * k, y + Margin - ext.Y * k);
            }
        }

        internal PointF ScreenToModel(Point p)
        {
            PointF o = Origin;
            float k = Scale;
            return new PointF((p.X - o.X) / k, (p.Y - o.Y) / k);
        }

        internal PointF ModelToScreen(PointF p)
        {
            PointF o = Origin;
            float k = Scale;
            return new PointF(o.X + p.X * k, o.Y + p.Y * k);
        }

        internal RectangleF ModelToScreen(RectangleF r)
        {
            PointF a = ModelToScreen(r.Location);
            return new RectangleF(a.X, a.Y, r.Width * Scale, r.Height * Scale);
        }

        /// <summary>Scrolls so that the model point is in the middle of the view.</summary>
        internal void ScrollTo(PointF centre)
        {
            System.Drawing.Rectangle a = DrawArea;
            RectangleF ext = ModelExtent;
            float k = Scale;
            owner.SetScroll((int)((centre.X - ext.X) * k + Margin - a.Width / 2f), (int)((centre.Y - ext.Y) * k + Margin - a.Height / 2f));
        }

        internal void FitDocument()
        {
            System.Drawing.Rectangle a = DrawArea;
            Model m = owner.Model;
            if (m == null || a.Width < 20 || a.Height < 20)
                return;
            float px = MeasureUnitsConverter.Convert(1, Units, MeasureUnits.Pixel);
            float z = Math.Min((a.Width - 2 * Margin) / (m.LogicalSize.Width * px), (a.Height - 2 * Margin) / (m.LogicalSize.Height * px)) * 100;
            Magnification = Math.Max(5, (float)Math.Floor(z));
            owner.SetScroll(0, 0);
        }

        // ---- selection ----

        private void OnSelectionChanged()
        {
            List<Node> now = new List<Node>(selection);
            foreach (Node n in lastSelection.ToArray())
                if (!now.Contains(n))
                {
                    lastSelection.Remove(n);
                    owner.EventSink.RaiseNodeDeselected(n);
                }
            foreach (Node n in now)
                if (!lastSelection.Contains(n))
                {
                    lastSelection.Add(n);
                    owner.EventSink.RaiseNodeSelected(n);
                }
            owner.Invalidate();
        }

        /// <summary>Replaces the selection in one step (one change notification).</summary>
        internal void Select(IEnumerable<Node> nodes)
        {
            selection.items.Clear();
            foreach (Node n in nodes)
                if (!selection.items.Contains(n))
                    selection.items.Add(n);
            OnSelectionChanged();
        }

        /// <summary>Drops selected nodes that are no longer in the model.</summary>
        internal void PruneSelection()
        {
            Model m = owner.Model;
            if (selection.items.RemoveAll(n => m == null || n.Root != m || !Model.IsVisible(n)) > 0)
                OnSelectionChanged();
        }

        // ---- painting ----

        /// <summary>Nodes in drawing order: by layer, then by z-order.</summary>
        internal List<Node> DrawOrder()
        {
            Model m = owner.Model;
            List<Node> list = new List<Node>();
            if (m == null)
                return list;
            foreach (Node n in m.Nodes)
                if (Model.IsVisible(n))
                    list.Add(n);
            List<KeyValuePair<int, Node>> keyed = new List<KeyValuePair<int, Node>>();
            for (int i = 0; i < list.Count; i++)
            {
                int layer = list[i].Layers.Count > 0 ? m.Layers.IndexOf(list[i].Layers[0]) : -1;
                keyed.Add(new KeyValuePair<int, Node>(layer * 100000 + i, list[i]));
            }
            keyed.Sort((a, b) => a.Key.CompareTo(b.Key));
            return keyed.ConvertAll(kv => kv.Value);
        }

        internal static void DrawNodes(Graphics g, IEnumerable<Node> nodes)
        {
            foreach (Node n in nodes)
            {
                try { n.Draw(g); }
                catch (Exception) { }
            }
        }

        internal void Paint(Graphics g)
        {
            Model m = owner.Model;
            g.Clear(BackgroundColor);
            if (m == null)
                return;
            System.Drawing.Rectangle area = DrawArea;
            // No clip region here: Mono's GDI+ drops rotated drawing under a clip. Rulers and scroll
            // bars are drawn over anything outside the area.
            PointF o = Origin;
            float k = Scale;
            RectangleF page = new RectangleF(o.X, o.Y, m.LogicalSize.Width * k, m.LogicalSize.Height * k);
            using (Brush shadow = new SolidBrush(Color.FromArgb(90, 0, 0, 0)))
                g.FillRectangle(shadow, page.X + 4, page.Y + 4, page.Width, page.Height);
            g.FillRectangle(Brushes.White, page);
            if (Grid.Visible && Grid.GridStyle != GridStyle.None)
                PaintGrid(g, page, k, area);
            if (PageBorderStyle.ShowBorder)
                using (Pen p = new Pen(PageBorderStyle.Color))
                    g.DrawRectangle(p, page.X, page.Y, page.Width, page.Height);

            GraphicsState st = g.Save();
            g.SmoothingMode = m.RenderingStyle.SmoothingMode;
            g.InterpolationMode = m.RenderingStyle.InterpolationMode;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.TranslateTransform(o.X, o.Y);
            g.ScaleTransform(k, k);
            DrawNodes(g, DrawOrder());
            g.Restore(st);
            PaintSelection(g);
            owner.Controller.PaintFeedback(g);
            if (owner.ShowRulers)
                PaintRulers(g, area, o, k);
        }

        private void PaintGrid(Graphics g, RectangleF page, float k, RectangleF area)
        {
            SizeF s = Grid.Spacing(Units);
            float min = Math.Max(Grid.MinPixelSpacing, Grid.GridStyle == GridStyle.Point ? 6 : 4);
            if (s.Width <= 0 || s.Height <= 0)
                return;
            while (s.Width * k < min) s.Width *= 2;
            while (s.Height * k < min) s.Height *= 2;
            float sx = s.Width * k, sy = s.Height * k;
            RectangleF vis = RectangleF.Intersect(page, area);
            int i0 = (int)Math.Ceiling((vis.Left - page.X) / sx), i1 = (int)Math.Floor((vis.Right - page.X) / sx);
            int j0 = (int)Math.Ceiling((vis.Top - page.Y) / sy), j1 = (int)Math.Floor((vis.Bottom - page.Y) / sy);
            if (Grid.GridStyle == GridStyle.Point)
            {
                using (Brush b = new SolidBrush(Grid.Color))
                    for (int i = i0; i <= i1; i++)
                        for (int j = j0; j <= j1; j++)
                            g.FillRectangle(b, (int)(page.X + i * sx), (int)(page.Y + j * sy), 1, 1);
                return;
            }
            using (Pen p = new Pen(Grid.Color) { DashStyle = Grid.DashStyle == DashStyle.Custom ? DashStyle.Solid : Grid.DashStyle })
            {
                for (int i = i0; i <= i1; i++)
                {
                    float x = (int)(page.X + i * sx);
                    g.DrawLine(p, x, vis.Top, x, vis.Bottom);
                }
                for (int j = j0; j <= j1; j++)
                {
                    float y = (int)(page.Y + j * sy);
                    g.DrawLine(p, vis.Left, y, vis.Right, y);
                }
            }
        }

        /// <summary>Screen rectangle around the selection and its eight resize handles.</summary>
        internal RectangleF SelectionBounds()
        {
            RectangleF r = RectangleF.Empty;
            bool first = true;
            foreach (Node n in selection)
            {
                RectangleF b = n.BoundingRectangle;
                r = first ? b : RectangleF.Union(r, b);
                first = false;
            }
            return first ? RectangleF.Empty : ModelToScreen(r);
        }

        internal static PointF[] Handles(RectangleF r)
        {
            float cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            return new[]
            {
                new PointF(r.Left, r.Top), new PointF(cx, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, cy),
                new PointF(r.Right, r.Bottom), new PointF(cx, r.Bottom), new PointF(r.Left, r.Bottom), new PointF(r.Left, cy)
            };
        }

        private void PaintSelection(Graphics g)
        {
            if (selection.Count == 0)
                return;
            bool locked = false;
            using (Pen dash = new Pen(Color.FromArgb(60, 60, 200)) { DashStyle = DashStyle.Dash })
                foreach (Node n in selection)
                {
                    RectangleF b = ModelToScreen(n.BoundingRectangle);
                    g.DrawRectangle(dash, b.X, b.Y, Math.Max(b.Width, 1), Math.Max(b.Height, 1));
                    if (!n.EditStyle.CanMoveX && !n.EditStyle.CanMoveY)
                        locked = true;
                }
            RectangleF r = SelectionBounds();
            foreach (PointF h in Handles(r))
            {
                g.FillRectangle(locked ? Brushes.LightGray : Brushes.White, h.X - 3, h.Y - 3, 6, 6);
                g.DrawRectangle(locked ? Pens.Gray : Pens.Black, h.X - 3, h.Y - 3, 6, 6);
            }
        }

        private void PaintRulers(Graphics g, System.Drawing.Rectangle area, PointF o, float k)
        {
            int rs = Controls.Diagram.RulerSize;
            System.Drawing.Rectangle top = new System.Drawing.Rectangle(area.Left, area.Top - rs, area.Width, rs), left = new System.Drawing.Rectangle(area.Left - rs, area.Top, rs, area.Height);
            g.FillRectangle(SystemBrushes.Control, top);
            g.FillRectangle(SystemBrushes.Control, left);
            g.FillRectangle(SystemBrushes.Control, area.Left - rs, area.Top - rs, rs, rs);
            float step = 1;
            while (step * k < 6) step *= step.ToString().StartsWith("2") ? 2.5f : 2;
            using (Font f = new Font(FontFamily.GenericSansSerif, 7f))
            {
                g.SetClip(top);
                for (int i = (int)Math.Floor((area.Left - o.X) / k / step); i * step * k + o.X < area.Right; i++)
                {
                    float x = o.X + i * step * k;
                    int len = i % 10 == 0 ? rs - 2 : i % 5 == 0 ? rs / 2 : rs / 4;
                    g.DrawLine(Pens.Black, x, top.Bottom - len, x, top.Bottom);
                    if (i % 10 == 0)
                        g.DrawString((i * step).ToString(), f, Brushes.Black, x + 1, top.Top);
                }
                g.SetClip(left);
                for (int i = (int)Math.Floor((area.Top - o.Y) / k / step); i * step * k + o.Y < area.Bottom; i++)
                {
                    float y = o.Y + i * step * k;
                    int len = i % 10 == 0 ? rs - 2 : i % 5 == 0 ? rs / 2 : rs / 4;
                    g.DrawLine(Pens.Black, left.Right - len, y, left.Right, y);
                    if (i % 10 == 0)
                        g.DrawString((i * step).ToString(), f, Brushes.Black, left.Left, y + 1);
                }
                g.ResetClip();
            }
            g.DrawLine(Pens.Gray, top.Left, top.Bottom - 1, top.Right, top.Bottom - 1);
            g.DrawLine(Pens.Gray, left.Right - 1, left.Top, left.Right - 1, left.Bottom);
        }

        // ---- export ----

        /// <summary>Draws the content in model units, the top-left of Model.GetBoundingRect() at the graphics origin.</summary>
        public void ExportDiagramToGraphics(Graphics g)
        {
            Model m = owner.Model;
            if (m != null)
            {
                RectangleF b = m.GetBoundingRect();
                Render(g, 1, new PointF(-b.X, -b.Y));
            }
        }

        /// <summary>The page as a picture at 100%, on white unless <paramref name="transparent"/>.</summary>
        public Image ExportDiagramAsImage(bool transparent)
        {
            Model m = owner.Model;
            float px = MeasureUnitsConverter.Convert(1, Units, MeasureUnits.Pixel);
            SizeF s = m == null ? new SizeF(1, 1) : m.LogicalSize;
            Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(s.Width * px)), Math.Max(1, (int)Math.Ceiling(s.Height * px)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(transparent ? Color.Transparent : Color.White);
                Render(g, px, PointF.Empty);
            }
            return bmp;
        }

        private void Render(Graphics g, float scale, PointF offset)
        {
            Model m = owner.Model;
            if (m == null)
                return;
            GraphicsState st = g.Save();
            g.SmoothingMode = m.RenderingStyle.SmoothingMode;
            g.ScaleTransform(scale, scale);
            g.TranslateTransform(offset.X, offset.Y);
            DrawNodes(g, DrawOrder());
            g.Restore(st);
        }

        /// <summary>Prints the page on one sheet, scaled into the view's margins counted from the sheet's corner.</summary>
        internal void PrintPage(PrintPageEventArgs e)
        {
            Model m = owner.Model;
            if (m == null)
                return;
            Margins mg = PageSettings.Margins;
            RectangleF mb = RectangleF.FromLTRB(e.PageBounds.Left + mg.Left, e.PageBounds.Top + mg.Top, e.PageBounds.Right - mg.Right, e.PageBounds.Bottom - mg.Bottom);
            // Printer graphics work in hundredths of an inch.
            float px = MeasureUnitsConverter.Convert(1, Units, MeasureUnits.Inch) * 100;
            float k = Math.Min(mb.Width / (m.LogicalSize.Width * px), mb.Height / (m.LogicalSize.Height * px));
            if (!PrintZoom.UsePrintingZoom && k > 1)
                k = 1;
            // The transform is put back by hand: after Restore, libgdiplus keeps the clip in the scaled units.
            Matrix old = e.Graphics.Transform;
            e.Graphics.TranslateTransform(mb.X, mb.Y);
            e.Graphics.ScaleTransform(k * px, k * px);
            Node.printing = true;
            try { DrawNodes(e.Graphics, DrawOrder()); }
            finally { Node.printing = false; }
            e.Graphics.Transform = old;
        }
    }
}
