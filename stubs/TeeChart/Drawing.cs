// Stand-in for Steema.TeeChart.Drawing (ChartPen, ChartBrush, ChartFont, Gradient, Shadow,
// Graphics3D): only the members that the program calls. The format objects keep what is set and
// turn it into GDI+ pens, brushes and fonts; Graphics3D draws on the chart's GDI+ surface while
// the chart paints, and measures text at any time.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
    public class ChartPen
    {
        public ChartPen()
            : this(Color.Black)
        {
        }

        internal ChartPen(Color aColor)
        {
            Color = aColor;
            Visible = true;
            Width = 1;
            Style = DashStyle.Solid;
        }

        public Color Color { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public DashStyle Style { get; set; }

        /// <summary>
        /// Percent from 0 (opaque) to 100 (invisible).
        /// </summary>
        public int Transparency { get; set; }

        internal bool IsDrawn
        {
            get { return Visible && Transparency < 100 && Color.A > 0; }
        }

        internal Pen CreatePen()
        {
            int alpha = Color.A * (100 - Math.Max(0, Math.Min(100, Transparency))) / 100;
            Pen pen = new Pen(Color.FromArgb(alpha, Color), Math.Max(1, Width));
            pen.DashStyle = Style;
            return pen;
        }
    }

    public class Gradient
    {
        public Color StartColor { get; set; }
        public int Transparency { get; set; }
    }

    public class ChartBrush
    {
        private readonly Gradient _gradient = new Gradient();

        internal ChartBrush(Color aColor)
        {
            Color = aColor;
            Visible = true;
        }

        public Color Color { get; set; }
        public Color ForegroundColor { get; set; }
        public bool Visible { get; set; }

        public Gradient Gradient
        {
            get { return _gradient; }
        }

        internal bool IsDrawn
        {
            get { return Visible && Color.A > 0; }
        }

        internal Brush CreateBrush()
        {
            return new SolidBrush(Color);
        }
    }

    public class ChartFont
    {
        private readonly ChartBrush _brush = new ChartBrush(Color.Black);
        private float _size = 8F;

        public bool Bold { get; set; }

        public int Size
        {
            get { return (int)Math.Round(_size); }
            set { _size = value; }
        }

        public float SizeFloat
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// The text colour.
        /// </summary>
        public ChartBrush Brush
        {
            get { return _brush; }
        }

        internal Font CreateFont()
        {
            return new Font(FontFamily.GenericSansSerif, _size > 0 ? _size : 8F, Bold ? FontStyle.Bold : FontStyle.Regular);
        }
    }

    public class Shadow
    {
        private readonly ChartBrush _brush = new ChartBrush(Color.DarkGray);

        public bool Visible { get; set; }

        public ChartBrush Brush
        {
            get { return _brush; }
        }
    }

    /// <summary>
    /// The drawing surface handed to the paint callbacks. Outside painting it can still measure
    /// text.
    /// </summary>
    public class Graphics3D
    {
        /// <summary>Measures text outside painting (the chart's layout too); lock it while in use.</summary>
        internal static readonly Graphics MeasureGraphics = Graphics.FromImage(new Bitmap(1, 1));

        private readonly ChartPen _pen = new ChartPen();
        private readonly ChartFont _font = new ChartFont();
        private Graphics _graphics;
        private Rectangle _defaultClip;

        public ChartPen Pen
        {
            get { return _pen; }
        }

        internal Graphics Graphics
        {
            get { return _graphics; }
        }

        internal void Begin(Graphics aGraphics, Rectangle aDefaultClip)
        {
            _graphics = aGraphics;
            _defaultClip = aDefaultClip;
        }

        internal void End()
        {
            _graphics = null;
        }

        public void Line(double x0, double y0, double x1, double y1)
        {
            if (_graphics != null && _pen.IsDrawn)
            {
                using (Pen pen = _pen.CreatePen())
                {
                    _graphics.DrawLine(pen, Clamp(x0), Clamp(y0), Clamp(x1), Clamp(y1));
                }
            }
        }

        public float TextWidth(string aText)
        {
            Graphics g = _graphics ?? MeasureGraphics;
            using (Font font = _font.CreateFont())
            {
                lock (MeasureGraphics)
                {
                    return g.MeasureString(aText ?? string.Empty, font).Width;
                }
            }
        }

        /// <summary>
        /// Limits the following drawing to the rectangle from (left, top) to (right, bottom).
        /// </summary>
        public void ClipRectangle(int left, int top, int right, int bottom)
        {
            if (_graphics != null)
            {
                _graphics.SetClip(Rectangle.FromLTRB(Math.Min(left, right), Math.Min(top, bottom), Math.Max(left, right), Math.Max(top, bottom)));
            }
        }

        public void ClearClipRegions()
        {
            if (_graphics != null)
            {
                _graphics.SetClip(_defaultClip);
            }
        }

        /// <summary>
        /// Keeps far-away coordinates (curtain points at 1e11) within what GDI+ can draw.
        /// </summary>
        internal static float Clamp(double aValue)
        {
            if (double.IsNaN(aValue))
            {
                return 0F;
            }
            return (float)Math.Max(-100000.0, Math.Min(100000.0, aValue));
        }
    }
}
