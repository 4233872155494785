// Stand-in for the Syncfusion Essential Diagram library: style objects, unit conversion and
// transformation helpers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>Base of the small style objects; a change marks the owning node as edited.</summary>
    [Serializable]
    public abstract class StyleBase
    {
        internal Node owner;

        protected void Set<T>(ref T field, T value, string name)
        {
            if (Equals(field, value))
                return;
            field = value;
            if (owner != null)
                owner.OnPropertyChanged(name);
        }

        internal StyleBase CloneFor(Node newOwner)
        {
            StyleBase s = (StyleBase)MemberwiseClone();
            s.owner = newOwner;
            return s;
        }
    }

    [Serializable]
    public class LineStyle : StyleBase
    {
        private float lineWidth = 1f, miterLimit = 10f;
        private Color lineColor = Color.Black;
        private DashStyle dashStyle = DashStyle.Solid;
        private float[] dashPattern;
        private MeasureUnits measureUnit = MeasureUnits.Pixel;

        /// <summary>Width in pixels at 100% zoom; 0 draws a hairline.</summary>
        public float LineWidth { get { return lineWidth; } set { Set(ref lineWidth, value, "LineWidth"); Children(s => s.LineWidth = value); } }
        public Color LineColor { get { return lineColor; } set { Set(ref lineColor, value, "LineColor"); Children(s => s.LineColor = value); } }
        public DashStyle DashStyle { get { return dashStyle; } set { Set(ref dashStyle, value, "DashStyle"); Children(s => s.DashStyle = value); } }

        /// <summary>A group's line style is passed on to its members.</summary>
        private void Children(Action<LineStyle> apply)
        {
            Group g = owner as Group;
            if (g != null)
                foreach (Node n in g.Nodes)
                    apply(n.LineStyle);
        }
        public float[] DashPattern { get { return dashPattern; } set { Set(ref dashPattern, value, "DashPattern"); } }
        public MeasureUnits MeasureUnit { get { return measureUnit; } set { measureUnit = value; } }
        public float MiterLimit { get { return miterLimit; } set { miterLimit = value; } }

        /// <summary>A pen for a graphics whose units are <paramref name="unitsPerPixel"/> times a screen pixel at 100%.</summary>
        internal Pen CreatePen(float unitsPerPixel)
        {
            Pen pen = new Pen(lineColor, lineWidth * unitsPerPixel);
            if (dashStyle != DashStyle.Custom)
                pen.DashStyle = dashStyle;
            else if (dashPattern != null && dashPattern.Length > 0)
                pen.DashPattern = dashPattern;
            return pen;
        }
    }

    [Serializable]
    public class FillStyle : StyleBase
    {
        private Color color = Color.White, foreColor = Color.Black;
        private FillStyleType type = FillStyleType.Solid;
        private HatchStyle hatch = HatchStyle.BackwardDiagonal;
        private float alpha = 1f;

        public Color Color { get { return color; } set { Set(ref color, value, "FillColor"); } }
        public Color ForeColor { get { return foreColor; } set { Set(ref foreColor, value, "FillForeColor"); } }
        public FillStyleType Type { get { return type; } set { Set(ref type, value, "FillType"); } }
        public HatchStyle HatchBrushStyle { get { return hatch; } set { Set(ref hatch, value, "HatchBrushStyle"); } }
        /// <summary>Multiplies the fill colour's alpha (0 = transparent interior).</summary>
        public float ColorAlphaFactor { get { return alpha; } set { Set(ref alpha, value, "ColorAlphaFactor"); } }

        internal Brush CreateBrush()
        {
            Color back = Color.FromArgb((int)Math.Max(0, Math.Min(255, color.A * alpha)), color);
            if (type == FillStyleType.HatchBrush)
                return new HatchBrush(hatch, foreColor, back);
            return new SolidBrush(back);
        }
    }

    /// <summary>What interactive editing may do with a node.</summary>
    [Serializable]
    public class EditStyle : StyleBase
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveX { get; set; } = true;
        public bool AllowMoveY { get; set; } = true;
        public bool AllowChangeHeight { get; set; } = true;
        public bool AllowChangeWidth { get; set; } = true;
        public bool AllowRotate { get; set; } = true;
        public bool AllowSelect { get; set; } = true;
        public bool AllowDelete { get; set; } = true;
        public bool AllowVertexEdit { get; set; } = true;
        public bool AspectRatio { get; set; }
        public bool Enabled { get; set; } = true;
        public bool HidePinPoint { get; set; }
        public bool HideRotationHandle { get; set; }

        internal bool CanMoveX { get { return Enabled && AllowMove && AllowMoveX; } }
        internal bool CanMoveY { get { return Enabled && AllowMove && AllowMoveY; } }
        internal bool CanResize { get { return Enabled && (AllowChangeWidth || AllowChangeHeight); } }
    }

    [Serializable]
    public class TextFontStyle : StyleBase
    {
        private string family = "Arial";
        private float pointSize = 10f;
        private bool bold, italic, underline, strikeout;

        public string Family { get { return family; } set { Set(ref family, value, "FontFamily"); } }
        public float PointSize { get { return pointSize; } set { Set(ref pointSize, value, "FontSize"); } }
        /// <summary>Same as PointSize.</summary>
        public float Size { get { return pointSize; } set { PointSize = value; } }
        public bool Bold { get { return bold; } set { Set(ref bold, value, "Bold"); } }
        public bool Italic { get { return italic; } set { Set(ref italic, value, "Italic"); } }
        public bool Underline { get { return underline; } set { Set(ref underline, value, "Underline"); } }
        public bool Strikeout { get { return strikeout; } set { Set(ref strikeout, value, "Strikeout"); } }

        internal System.Drawing.FontStyle Style
        {
            get
            {
                return (bold ? System.Drawing.FontStyle.Bold : 0) | (italic ? System.Drawing.FontStyle.Italic : 0)
                    | (underline ? System.Drawing.FontStyle.Underline : 0) | (strikeout ? System.Drawing.FontStyle.Strikeout : 0);
            }
        }

        /// <summary>A font whose em size is in the units of the graphics it is drawn on.</summary>
        internal Font CreateFont(float unitsPerPoint)
        {
            float em = Math.Max(0.01f, pointSize * unitsPerPoint);
            try { return new Font(family, em, Style, GraphicsUnit.Pixel); }
            catch (ArgumentException) { return new Font(FontFamily.GenericSansSerif, em, Style, GraphicsUnit.Pixel); }
        }
    }

    [Serializable]
    public class ColorStyle : StyleBase
    {
        private Color color = Color.Black;
        public Color Color { get { return color; } set { Set(ref color, value, "Color"); } }
    }

    /// <summary>Arrow head drawn at one end of a line.</summary>
    [Serializable]
    public class Decorator : StyleBase
    {
        private DecoratorShape shape = DecoratorShape.None;
        private LineStyle lineStyle = new LineStyle();
        private FillStyle fillStyle = new FillStyle();
        private SizeF size = new SizeF(8, 6);

        public DecoratorShape DecoratorShape { get { return shape; } set { Set(ref shape, value, "DecoratorShape"); } }
        public LineStyle LineStyle { get { return lineStyle; } }
        public FillStyle FillStyle { get { return fillStyle; } }
        /// <summary>Length and width in pixels at 100%.</summary>
        public SizeF Size { get { return size; } set { Set(ref size, value, "DecoratorSize"); } }

        internal Decorator CloneDecorator(Node newOwner)
        {
            Decorator d = (Decorator)CloneFor(newOwner);
            d.lineStyle = (LineStyle)lineStyle.CloneFor(newOwner);
            d.fillStyle = (FillStyle)fillStyle.CloneFor(newOwner);
            return d;
        }

        /// <summary>Draws the head at <paramref name="tip"/>, pointing away from <paramref name="from"/>.</summary>
        internal void Draw(Graphics g, PointF tip, PointF from, float unitsPerPixel)
        {
            if (shape == DecoratorShape.None)
                return;
            float dx = tip.X - from.X, dy = tip.Y - from.Y, len = (float)Math.Sqrt(dx * dx + dy * dy);
            if (len < 1e-6f)
                return;
            dx /= len;
            dy /= len;
            float l = size.Width * unitsPerPixel, w = size.Height * unitsPerPixel / 2;
            PointF b = new PointF(tip.X - dx * l, tip.Y - dy * l);
            PointF[] pts;
            if (shape == DecoratorShape.Dart)
                pts = new[] { tip, new PointF(b.X - dy * w - dx * l / 3, b.Y + dx * w - dy * l / 3), b, new PointF(b.X + dy * w - dx * l / 3, b.Y - dx * w - dy * l / 3) };
            else
                pts = new[] { tip, new PointF(b.X - dy * w, b.Y + dx * w), new PointF(b.X + dy * w, b.Y - dx * w) };
            using (Brush br = fillStyle.CreateBrush())
            using (Pen pen = lineStyle.CreatePen(unitsPerPixel))
            {
                if (shape == DecoratorShape.Circle)
                {
                    RectangleF r = new RectangleF(tip.X - w, tip.Y - w, 2 * w, 2 * w);
                    g.FillEllipse(br, r);
                    g.DrawEllipse(pen, r.X, r.Y, r.Width, r.Height);
                    return;
                }
                g.FillPolygon(br, pts);
                g.DrawPolygon(pen, pts);
            }
        }
    }

    /// <summary>Converts lengths between units at 96 dots per inch.</summary>
    public static class MeasureUnitsConverter
    {
        internal const float Dpi = 96f;

        internal static float PerInch(MeasureUnits unit)
        {
            switch (unit)
            {
                case MeasureUnits.Pixel: return Dpi;
                case MeasureUnits.Point: return 72f;
                case MeasureUnits.Inch: return 1f;
                default: return 25.4f;
            }
        }

        public static float Convert(float value, MeasureUnits from, MeasureUnits to)
        {
            return value * PerInch(to) / PerInch(from);
        }
    }

    public static class HandlesHitTesting
    {
        /// <summary>Maps the node's own coordinates (origin at its unrotated top-left corner) to model coordinates.</summary>
        public static Matrix GetParentsTransformations(Node node, bool includeSelf)
        {
            return includeSelf ? node.LocalToWorld() : new Matrix();
        }
    }

    [Serializable]
    public class DocumentScale
    {
        public string DisplayName { get; set; } = "No Scale";
        public MeasureUnits DrawingScaleUnit { get; set; }
        public MeasureUnits ModelScaleUnit { get; set; }
        public float Width { get; set; } = 1f;
        public float Height { get; set; } = 1f;
    }

    [Serializable]
    public class BackgroundStyle
    {
        public MeasureUnits MeasureUnit { get; set; }
        public PathGradientBrushStyle PathBrushStyle { get; set; }
        public Color Color { get; set; } = Color.White;
    }

    [Serializable]
    public class ShadowStyle
    {
        public Color Color { get; set; } = Color.Gray;
        public Color ForeColor { get; set; } = Color.Gray;
        public MeasureUnits MeasureUnit { get; set; }
        public float OffsetX { get; set; }
        public float OffsetY { get; set; }
    }

    [Serializable]
    public class RenderingStyle
    {
        public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.Bilinear;
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;
    }
}
