/*
 * Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): the plain controls, the palette
 * and state settings the designer code writes, button specs and the colour button, built on the
 * Windows Forms controls. Only the members the Schematic2 and Symbol Editor code uses are provided.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PushButtonState = System.Windows.Forms.VisualStyles.PushButtonState;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Imitates Krypton controls by deriving each from its Windows Forms counterpart. Captions and
    /// images set through Values go to the base control. Palette, style and state settings are kept
    /// in PaletteState objects created on first use and are not drawn, except that a label's
    /// ShortText.TextH picks right or left alignment; Krypton renders with all of these settings.
    /// The enums hold only a few of the members that Krypton's enums have. The colour button paints
    /// itself and opens a picker menu built by ColorMenu.
    /// </summary>
    public enum PaletteModeManager { Office2010Silver, SparkleBlue }
    public enum PaletteMode { Office2010Blue }
    public enum LabelStyle { NormalControl, TitleControl, ToolTip }
    public enum ButtonStyle { LowProfile, Cluster }
    public enum PaletteRelativeAlign { Near, Center, Far }
    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum ColorScheme { None }
    public enum PaletteTextTrim { Hide }
    public enum TabStyle { DockAutoHidden }
    public enum PaletteBackStyle { PanelClient, ControlAlternate }
    public enum SeparatorStyle { HighProfile }
    public enum PaletteTrackBarSize { Large }
    public enum ButtonOrientation { FixedTop }
    public enum PaletteButtonSpecStyle { Generic, Context }
    public enum PaletteButtonStyle { NavigatorMini }

    internal static class TextLines
    {
        /// <summary>Splits a caption at the space that gives the narrowest two lines (the second is "" without a space).</summary>
        internal static string[] Split(string text, Font font)
        {
            string[] best = { text, "" };
            int bestWidth = TextRenderer.MeasureText(text, font).Width;
            for (int i = text.IndexOf(' '); i > 0; i = text.IndexOf(' ', i + 1))
            {
                string a = text.Substring(0, i), b = text.Substring(i + 1);
                int w = Math.Max(TextRenderer.MeasureText(a, font).Width, TextRenderer.MeasureText(b, font).Width);
                if (w < bestWidth)
                {
                    best = new[] { a, b };
                    bestWidth = w;
                }
            }
            return best;
        }
    }

    /// <summary>Collection with AddRange that tells its owner about every change.</summary>
    public class ComponentList<T> : Collection<T>
    {
        internal Action Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>Palette/state settings: appearance only, every level is created on first use.</summary>
    public class PaletteState
    {
        private readonly Dictionary<string, PaletteState> subs = new Dictionary<string, PaletteState>();

        private PaletteState Sub([CallerMemberName] string name = null)
        {
            if (!subs.TryGetValue(name, out PaletteState s))
                subs[name] = s = new PaletteState();
            return s;
        }

        public PaletteState Border => Sub();
        public PaletteState Content => Sub();
        public PaletteState ShortText => Sub();
        public PaletteState Image => Sub();
        public PaletteState Tab => Sub();
        public PaletteState Back => Sub();
        public PaletteState RibbonGroupArea => Sub();
        public PaletteState RibbonQATFullbar => Sub();
        public PaletteState RibbonQATMinibarActive => Sub();
        public PaletteState RibbonQATMinibarInactive => Sub();
        public PaletteState RibbonQATOverflow => Sub();
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
        public PaletteTextTrim Trim { get; set; }
        public Color Color1 { get; set; }
        public Color BackColor1 { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BackColor5 { get; set; }
    }

    /// <summary>The Values/ValuesPrimary object of a control: Text and Heading are the control's Text.</summary>
    public class ContentValues
    {
        private readonly Control owner;
        private readonly Action<Image> imageChanged;
        private Image image;

        internal ContentValues(Control owner, Action<Image> imageChanged = null)
        {
            this.owner = owner;
            this.imageChanged = imageChanged;
        }

        public string Text { get => owner.Text; set => owner.Text = value; }
        public string Heading { get => owner.Text; set => owner.Text = value; }
        /// <summary>
        /// In this stub ExtraText and Description are only stored and never shown, whereas Krypton
        /// draws ExtraText as a second text beside the main one.
        /// </summary>
        public string ExtraText { get; set; }
        public string Description { get; set; }

        public Image Image
        {
            get => image;
            set { image = value; imageChanged?.Invoke(value); }
        }
    }

    /// <summary>Captions used by KryptonMessageBox, KryptonInputBox and KryptonTaskDialog buttons.</summary>
    public class GlobalStrings
    {
        internal static readonly GlobalStrings Current = new GlobalStrings();
        public string Abort { get; set; } = "Abort";
        public string Cancel { get; set; } = "Cancel";
        public string Close { get; set; } = "Close";
        public string Ignore { get; set; } = "Ignore";
        public string No { get; set; } = "No";
        public string OK { get; set; } = "OK";
        public string Retry { get; set; } = "Retry";
        public string Yes { get; set; } = "Yes";
        public string Today { get; set; } = "Today";
    }

    public class KryptonManager : Component
    {
        public KryptonManager(IContainer container) { container?.Add(this); }
        /// <summary>
        /// In this stub the mode is only stored, whereas setting it in Krypton restyles the
        /// controls that follow the global palette.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
        public GlobalStrings GlobalStrings => GlobalStrings.Current;
    }

    public class KryptonForm : Form
    {
        public void ResumePaint() { Invalidate(true); }

        /// <summary>Without a window manager (Xvfb) a maximised window keeps its designed size: make it fill the screen.</summary>
        protected override void OnLoad(EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                Bounds = Screen.FromControl(this).WorkingArea;
                if (PointToScreen(Point.Empty) == Location) // no frame around the client area either
                    Size += Size - ClientSize;
            }
            base.OnLoad(e);
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The panel a KryptonSplitContainer hands out as Panel1/Panel2 (fills the real splitter panel).</summary>
    public class KryptonSplitterPanel : Panel, ISupportInitialize
    {
        internal KryptonSplitterPanel(Control host)
        {
            Dock = DockStyle.Fill;
            host.Controls.Add(this);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel(base.Panel1);
            Panel2 = new KryptonSplitterPanel(base.Panel2);
        }

        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
        public SeparatorStyle SeparatorStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this, img => { Image = img; TextImageRelation = TextImageRelation.ImageBeforeText; });
        }

        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Padding = new Padding(0, 3, 0, 3); // Krypton's labels are as tall as a text box
            Values = new ContentValues(this, img => Image = img);
        }

        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();

        protected override void OnTextChanged(EventArgs e)
        {
            // The only alignment the designer sets is ShortText.TextH = Far (right-aligned captions).
            TextAlign = StateCommon.ShortText.TextH == PaletteRelativeAlign.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            base.OnTextChanged(e);
        }
    }

    public class KryptonTextBox : TextBox
    {
        public ButtonSpecAnyCollection ButtonSpecs { get; } = new ButtonSpecAnyCollection();
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonListBox : ListBox
    {
    }

    public class KryptonTrackBar : TrackBar
    {
        /// <summary>
        /// These four settings are only stored, so the base TrackBar draws as usual, whereas
        /// Krypton draws its own track and thumb from them.
        /// </summary>
        public PaletteBackStyle BackStyle { get; set; }
        public bool DrawBackground { get; set; }
        public PaletteTrackBarSize TrackBarSize { get; set; }
        public bool VolumeControl { get; set; }
    }

    public class KryptonGroupBox : GroupBox
    {
        public KryptonGroupBox() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
    }

    public class KryptonHeader : Label
    {
        public KryptonHeader() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
    }

    public class KryptonHeaderGroup : Panel
    {
        public KryptonHeaderGroup()
        {
            ValuesPrimary = new ContentValues(this);
            Panel = new Panel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Controls.Add(new Label { Dock = DockStyle.Top, Font = new Font(Font, FontStyle.Bold) });
        }

        public ContentValues ValuesPrimary { get; }
        public Panel Panel { get; }
        public ButtonSpecAnyCollection ButtonSpecs { get; } = new ButtonSpecAnyCollection();

        protected override void OnTextChanged(EventArgs e)
        {
            Controls[1].Text = Text;
            base.OnTextChanged(e);
        }
    }

    /// <summary>A small button attached to a host control (navigator page, ribbon field...).</summary>
    public abstract class ButtonSpec : Component
    {
        private string text = "";
        private bool visible = true;

        internal Action Changed;

        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N").ToUpperInvariant();
        public string Text { get => text; set { text = value ?? ""; Changed?.Invoke(); } }
        public string ExtraText { get; set; }
        public string ToolTipBody { get; set; }
        public string ToolTipTitle { get; set; }
        public bool AllowInheritToolTipTitle { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public PaletteButtonSpecStyle Type { get; set; }
        public PaletteButtonStyle Style { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public event EventHandler Click;

        internal string Caption => text.Length > 0 ? text : Type == PaletteButtonSpecStyle.Context ? "\u25BC" : "\u2026";

        /// <summary>Raises Click, then opens the attached menu below the given screen rectangle.</summary>
        internal void PerformClick(Rectangle screen)
        {
            Click?.Invoke(this, EventArgs.Empty);
            KryptonContextMenu?.ShowAt(new Point(screen.Left, screen.Bottom));
        }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    public class ButtonSpecAnyCollection : ComponentList<ButtonSpecAny>
    {
        protected override void InsertItem(int index, ButtonSpecAny item)
        {
            item.Changed = () => Changed?.Invoke();
            base.InsertItem(index, item);
        }
    }

    public class ColorEventArgs : EventArgs
    {
        internal ColorEventArgs() { }
    }

    public class ContextMenuArgs : CancelEventArgs
    {
        internal ContextMenuArgs() { }
    }

    public class ColorButtonStrings
    {
        public string MoreColors { get; set; } = "More Colors...";
        public string NoColor { get; set; } = "No Color";
        public string RecentColors { get; set; } = "Recent Colors";
        public string StandardColors { get; set; } = "Standard Colors";
        public string ThemeColors { get; set; } = "Theme Colors";
    }

    /// <summary>The colour choice drop-down shared by KryptonColorButton and the ribbon colour button.</summary>
    internal static class ColorMenu
    {
        private const int Cell = 18;

        /// <summary>Ten base colours with a lighter and a darker row under them.</summary>
        private static readonly Color[] Base =
        {
            Color.White, Color.Black, Color.Gray, Color.DarkRed, Color.Red, Color.Orange, Color.Yellow,
            Color.Green, Color.Blue, Color.Purple
        };

        private static Color Mix(Color c, Color with) => Color.FromArgb((c.R + with.R) / 2, (c.G + with.G) / 2, (c.B + with.B) / 2);

        /// <summary>A menu row drawn as a strip of colour cells; LastX tells which cell was clicked.</summary>
        private class SwatchRow : ToolStripMenuItem
        {
            internal readonly Color[] Colors;
            private readonly Color current;
            internal int LastX;

            internal SwatchRow(Color[] colors, Color current)
            {
                Colors = colors;
                this.current = current;
            }

            public override Size GetPreferredSize(Size constrainingSize) => new Size(Colors.Length * Cell + 4, Cell);

            protected override void OnMouseDown(MouseEventArgs e)
            {
                LastX = e.X;
                base.OnMouseDown(e);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                for (int i = 0; i < Colors.Length; i++)
                {
                    var r = new Rectangle(2 + i * Cell + 1, 1, Cell - 2, Cell - 2);
                    using (var b = new SolidBrush(Colors[i]))
                        e.Graphics.FillRectangle(b, r);
                    e.Graphics.DrawRectangle(Colors[i].ToArgb() == current.ToArgb() ? Pens.OrangeRed : Pens.DimGray, r);
                }
            }
        }

        internal static Bitmap Swatch(Color c, int size = 16)
        {
            var bmp = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (c.IsEmpty || c.A == 0)
                    g.DrawLine(Pens.Red, 1, size - 2, size - 2, 1);
                else
                    using (var b = new SolidBrush(c)) g.FillRectangle(b, 0, 0, size, size);
                g.DrawRectangle(Pens.DimGray, 0, 0, size - 1, size - 1);
            }
            return bmp;
        }

        /// <summary>Opens the picker below a button: a grid of colours, No Color and More Colors (a ColorDialog).</summary>
        internal static void Show(Point screen, Color current, ColorButtonStrings strings, Action<Color> picked)
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripLabel(strings.StandardColors) { Font = new Font(menu.Font, FontStyle.Bold) });
            // Only the standard-colour rows are built here, whereas Krypton's picker also has
            // theme and recent colours, so ThemeColors, RecentColors and SchemeThemes go unused.
            foreach (Color mix in new[] { Color.Empty, Color.White, Color.Black })
            {
                var row = new SwatchRow(Array.ConvertAll(Base, c => mix.IsEmpty ? c : Mix(c, mix)), current);
                row.Click += (s, e) =>
                {
                    int i = (row.LastX - 2) / Cell;
                    if (i >= 0 && i < Base.Length)
                        KryptonContextMenu.Later(() => picked(row.Colors[i]));
                };
                menu.Items.Add(row);
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(new ToolStripMenuItem(strings.NoColor, Swatch(Color.Empty), (s, e) => KryptonContextMenu.Later(() => picked(Color.Empty))));
            menu.Items.Add(new ToolStripMenuItem(strings.MoreColors, null, (s, e) => KryptonContextMenu.Later(() =>
            {
                using (var dlg = new ColorDialog { Color = current, FullOpen = true })
                    if (dlg.ShowDialog() == DialogResult.OK)
                        picked(dlg.Color);
            })));
            KryptonContextMenu.ShowOnce(menu, screen);
        }
    }

    /// <summary>Button whose right part (or whole face without Splitter) opens a colour picker.</summary>
    public class KryptonColorButton : Button
    {
        private const int ArrowWidth = 14;
        private Color selectedColor = Color.Red;
        private Rectangle selectedRect = new Rectangle(0, 12, 16, 4);
        private Image composed;
        private bool arrowHit;

        public KryptonColorButton()
        {
            Values = new ContentValues(this, img => Compose());
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Compose();
        }

        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
        public ColorButtonStrings Strings { get; } = new ColorButtonStrings();
        public VisualOrientation DropDownPosition { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public ColorScheme SchemeThemes { get; set; }
        public bool Splitter { get; set; } = true;
        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                if (selectedColor == value)
                    return;
                selectedColor = value;
                Compose();
                SelectedColorChanged?.Invoke(this, new ColorEventArgs());
            }
        }

        public Rectangle SelectedRect
        {
            get => selectedRect;
            set { selectedRect = value; Compose(); }
        }

        private void Compose()
        {
            Image old = composed;
            if (Values.Image == null)
                composed = ColorMenu.Swatch(selectedColor);
            else
            {
                composed = new Bitmap(Values.Image);
                using (Graphics g = Graphics.FromImage(composed))
                using (var b = new SolidBrush(selectedColor))
                    if (!selectedColor.IsEmpty)
                        g.FillRectangle(b, Rectangle.Intersect(selectedRect, new Rectangle(Point.Empty, composed.Size)));
            }
            Image = composed;
            old?.Dispose();
        }

        /// <summary>Image, caption and arrow side by side; a button two text lines high wraps its caption to save room.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            bool tall = Height >= 2 * Font.Height + 12;
            string[] lines = tall ? TextLines.Split(Text, Font) : new[] { Text, "" };
            int text = Math.Max(TextRenderer.MeasureText(lines[0], Font).Width, TextRenderer.MeasureText(lines[1], Font).Width);
            Size image = Image?.Size ?? new Size(16, 16);
            return new Size(image.Width + text + ArrowWidth + 16, tall ? Height : Math.Max(image.Height, Font.Height) + 10);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowHit = !Splitter || e.X >= Width - ArrowWidth;
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (!arrowHit)
            {
                base.OnClick(e);
                return;
            }
            arrowHit = false;
            Point p = PointToScreen(new Point(0, Height));
            ColorMenu.Show(p, selectedColor, Strings, c =>
            {
                if (c == selectedColor)
                    SelectedColorChanged?.Invoke(this, new ColorEventArgs());
                else
                    SelectedColor = c;
            });
        }

        /// <summary>Drawn here, as Windows Forms would not wrap the caption beside the image.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Point mouse = PointToClient(MousePosition);
            bool hot = ClientRectangle.Contains(mouse);
            ButtonRenderer.DrawButton(g, ClientRectangle, !Enabled ? PushButtonState.Disabled
                : hot && MouseButtons == MouseButtons.Left ? PushButtonState.Pressed : hot ? PushButtonState.Hot : PushButtonState.Normal);
            int left = 6;
            if (Image != null)
            {
                g.DrawImage(Image, left, (Height - Image.Height) / 2, Image.Width, Image.Height);
                left += Image.Width + 4;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(left, 2, Width - ArrowWidth - left - 2, Height - 4), ForeColor,
                TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            int x = Width - ArrowWidth / 2 - 2, y = Height / 2;
            g.FillPolygon(Brushes.Black, new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
            if (Splitter)
                g.DrawLine(SystemPens.ControlDark, Width - ArrowWidth - 1, 4, Width - ArrowWidth - 1, Height - 5);
        }
    }
}
