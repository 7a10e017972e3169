// Stand-in for Steema.TeeChart.Styles (Series, FastLine, Points, Bar, Area, ValueList,
// SeriesXYPoint, SeriesMarks, Callout, SeriesPointer and their enums): only the members that the
// program calls. A series holds its X/Y values and labels, colours and visibility, and draws
// itself as a line, pointers, bars or a filled area on the axes it is assigned to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
    public enum HorizontalAxis
    {
        Bottom,
        Top,
        Custom
    }

    public enum VerticalAxis
    {
        Left,
        Right,
        Custom
    }

    public enum ValueListOrder
    {
        None,
        Ascending
    }

    public enum PointerStyles
    {
        Rectangle,
        Diamond,
        Cross
    }

    public enum ArrowHeadStyles
    {
        None
    }

    public enum MultiBars
    {
        None
    }

    public enum TreatNullsStyle
    {
        Ignore
    }

    public class ValueList
    {
        private readonly List<double> _values = new List<double>();

        public string DataMember { get; set; }

        /// <summary>
        /// Ascending keeps the points of the series sorted by this list when they are added.
        /// </summary>
        public ValueListOrder Order { get; set; }

        public double this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }

        public double Last
        {
            get { return _values[_values.Count - 1]; }
        }

        internal int Count
        {
            get { return _values.Count; }
        }

        internal void Insert(int aIndex, double aValue)
        {
            _values.Insert(aIndex, aValue);
        }

        internal void Clear()
        {
            _values.Clear();
        }
    }

    /// <summary>
    /// One point of a series; setting X or Y moves the point.
    /// </summary>
    public class SeriesXYPoint
    {
        private readonly Series _series;
        private readonly int _index;

        internal SeriesXYPoint(Series aSeries, int aIndex)
        {
            _series = aSeries;
            _index = aIndex;
        }

        public double X
        {
            get { return _series.XValues[_index]; }
            set { _series.XValues[_index] = value; }
        }

        public double Y
        {
            get { return _series.YValues[_index]; }
            set { _series.YValues[_index] = value; }
        }
    }

    public class SeriesPointer
    {
        private readonly ChartBrush _brush = new ChartBrush(Color.White);
        private readonly ChartPen _pen = new ChartPen(Color.Black);

        public SeriesPointer()
        {
            Visible = true;
            HorizSize = 4;
            VertSize = 4;
        }

        public ChartBrush Brush
        {
            get { return _brush; }
        }

        public ChartPen Pen
        {
            get { return _pen; }
        }

        public PointerStyles Style { get; set; }
        public bool Visible { get; set; }
        public bool Dark3D { get; set; }
        public bool Draw3D { get; set; }
        public bool InflateMargins { get; set; }

        /// <summary>
        /// Half width and half height in pixels.
        /// </summary>
        public int HorizSize { get; set; }

        public int VertSize { get; set; }

        internal void Draw(Graphics g, float x, float y)
        {
            if (!Visible)
            {
                return;
            }
            float w = HorizSize;
            float h = VertSize;
            switch (Style)
            {
                case PointerStyles.Cross:
                    if (_pen.IsDrawn)
                    {
                        using (Pen pen = _pen.CreatePen())
                        {
                            g.DrawLine(pen, x - w, y, x + w, y);
                            g.DrawLine(pen, x, y - h, x, y + h);
                        }
                    }
                    break;
                case PointerStyles.Diamond:
                    DrawShape(g, new PointF[] { new PointF(x, y - h), new PointF(x + w, y), new PointF(x, y + h), new PointF(x - w, y) });
                    break;
                default:
                    DrawShape(g, new PointF[] { new PointF(x - w, y - h), new PointF(x + w, y - h), new PointF(x + w, y + h), new PointF(x - w, y + h) });
                    break;
            }
        }

        private void DrawShape(Graphics g, PointF[] aCorners)
        {
            if (_brush.IsDrawn)
            {
                using (Brush brush = _brush.CreateBrush())
                {
                    g.FillPolygon(brush, aCorners);
                }
            }
            if (_pen.IsDrawn)
            {
                using (Pen pen = _pen.CreatePen())
                {
                    g.DrawPolygon(pen, aCorners);
                }
            }
        }
    }

    public class Callout : SeriesPointer
    {
        public ArrowHeadStyles ArrowHead { get; set; }
        public int ArrowHeadSize { get; set; }
        public int Distance { get; set; }
        public int Length { get; set; }
        public int XPosition { get; set; }
        public int YPosition { get; set; }
        public int ZPosition { get; set; }
    }

    /// <summary>
    /// The text marks of a series: the point labels, drawn above every DrawEvery-th point.
    /// </summary>
    public class SeriesMarks
    {
        private readonly Callout _callout = new Callout();
        private readonly ChartBrush _brush = new ChartBrush(Color.LightYellow);
        private readonly ChartPen _arrow = new ChartPen(Color.Black);
        private readonly Shadow _shadow = new Shadow();
        private readonly ChartFont _font = new ChartFont();

        public SeriesMarks()
        {
            DrawEvery = 1;
            ClipText = true;
        }

        public Callout Callout
        {
            get { return _callout; }
        }

        public ChartBrush Brush
        {
            get { return _brush; }
        }

        public ChartPen Arrow
        {
            get { return _arrow; }
        }

        public Shadow Shadow
        {
            get { return _shadow; }
        }

        public bool Visible { get; set; }
        public int DrawEvery { get; set; }
        public bool Transparent { get; set; }
        public bool ClipText { get; set; }

        /// <summary>
        /// Only the box fill and the text are drawn, in a box 4 pixels above the point. Arrow,
        /// Shadow and Callout keep what is set but are never drawn, whereas TeeChart draws them
        /// when they are visible.
        /// </summary>
        internal void Draw(Graphics g, string aText, float x, float y)
        {
            using (Font font = _font.CreateFont())
            using (Brush textBrush = _font.Brush.CreateBrush())
            {
                SizeF size = g.MeasureString(aText, font);
                RectangleF box = new RectangleF(x - size.Width / 2, y - size.Height - 4, size.Width, size.Height);
                if (!Transparent && _brush.IsDrawn)
                {
                    using (Brush brush = _brush.CreateBrush())
                    {
                        g.FillRectangle(brush, box);
                    }
                }
                g.DrawString(aText, font, textBrush, box.Location);
            }
        }
    }

    public class Series : Component
    {
        private readonly ValueList _xValues = new ValueList();
        private readonly ValueList _yValues = new ValueList();
        private readonly List<string> _labels = new List<string>();
        private readonly SeriesMarks _marks = new SeriesMarks();
        private readonly ChartBrush _brush = new ChartBrush(Color.SteelBlue);
        private readonly ChartPen _pen = new ChartPen(Color.Black);
        private readonly ChartPen _linePen = new ChartPen(Color.SteelBlue);
        private bool _visible = true;
        private Axis _customHorizAxis;
        private Axis _customVertAxis;

        internal TChart Chart;

        public event PaintChartEventHandler BeforeDrawValues;
        public event PaintChartEventHandler AfterDrawValues;

        #region Appearance
        public string Title { get; set; }
        /// <summary>
        /// This is kept apart from Brush and LinePen: drawing uses only those, and setting Color
        /// changes neither. In TeeChart, Color sets the colour the series is drawn in.
        /// </summary>
        public Color Color { get; set; }
        /// <summary>
        /// This is stored only, and drawing here never colours points one by one. In TeeChart, true
        /// gives each point its own colour.
        /// </summary>
        public bool ColorEach { get; set; }
        public bool ShowInLegend { get; set; } = true;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public SeriesMarks Marks
        {
            get { return _marks; }
        }

        public ChartBrush Brush
        {
            get { return _brush; }
        }

        public ChartPen Pen
        {
            get { return _pen; }
        }

        public ChartPen LinePen
        {
            get { return _linePen; }
        }
        #endregion Appearance

        #region Axes
        public HorizontalAxis HorizAxis { get; set; }
        public VerticalAxis VertAxis { get; set; }

        /// <summary>
        /// Setting a custom axis puts the series on it.
        /// </summary>
        public Axis CustomHorizAxis
        {
            get { return _customHorizAxis; }
            set
            {
                _customHorizAxis = value;
                HorizAxis = HorizontalAxis.Custom;
            }
        }

        public Axis CustomVertAxis
        {
            get { return _customVertAxis; }
            set
            {
                _customVertAxis = value;
                VertAxis = VerticalAxis.Custom;
            }
        }

        public Axis GetHorizAxis
        {
            get
            {
                if (HorizAxis == HorizontalAxis.Custom && _customHorizAxis != null)
                {
                    return _customHorizAxis;
                }
                return HorizAxis == HorizontalAxis.Top ? Chart.Axes.Top : Chart.Axes.Bottom;
            }
        }

        public Axis GetVertAxis
        {
            get
            {
                if (VertAxis == VerticalAxis.Custom && _customVertAxis != null)
                {
                    return _customVertAxis;
                }
                return VertAxis == VerticalAxis.Right ? Chart.Axes.Right : Chart.Axes.Left;
            }
        }
        #endregion Axes

        #region Values
        public ValueList XValues
        {
            get { return _xValues; }
        }

        public ValueList YValues
        {
            get { return _yValues; }
        }

        /// <summary>
        /// [0] is XValues, [1] is YValues.
        /// </summary>
        public ValueList[] ValuesLists
        {
            get { return new ValueList[] { _xValues, _yValues }; }
        }

        public SeriesXYPoint this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return new SeriesXYPoint(this, index);
            }
        }

        internal int Count
        {
            get { return _xValues.Count; }
        }

        public int Add(double x, double y)
        {
            return Add(x, y, string.Empty);
        }

        public int Add(double x, double y, string text)
        {
            int index = Count;
            // XValues.Order starts as None in this stub, so points are appended in call order
            // unless Ascending is set. TeeChart's XValues start as Ascending and keep points
            // sorted by X.
            if (_xValues.Order == ValueListOrder.Ascending)
            {
                while (index > 0 && _xValues[index - 1] > x)
                {
                    index--;
                }
            }
            _xValues.Insert(index, x);
            _yValues.Insert(index, y);
            _labels.Insert(index, text ?? string.Empty);
            Changed();
            return index;
        }

        /// <summary>
        /// Adds the list's numbers as Y values; each point's X is its running index from 0.
        /// </summary>
        public void Add(IList aValues)
        {
            foreach (object value in aValues)
            {
                int index = Count;
                _xValues.Insert(index, index);
                _yValues.Insert(index, Convert.ToDouble(value));
                _labels.Add(string.Empty);
            }
            Changed();
        }

        /// <summary>
        /// Adds the texts of the points by their position on the horizontal axis, when each point
        /// has one.
        /// </summary>
        internal void AddPointTexts(IDictionary<int, string> aTexts)
        {
            if (Count == 0 || _labels.Contains(string.Empty))
            {
                return;
            }
            for (int i = 0; i < Count; i++)
            {
                aTexts[GetHorizAxis.CalcXPosValue(_xValues[i])] = _labels[i];
            }
        }

        public void Clear()
        {
            _xValues.Clear();
            _yValues.Clear();
            _labels.Clear();
            Changed();
        }

        /// <summary>
        /// The series has no data source of its own; this only shows the current points.
        /// </summary>
        public void CheckDataSource()
        {
            Changed();
        }
        #endregion Values

        #region Drawing
        private void Changed()
        {
            if (Chart != null)
            {
                Chart.Changed();
            }
        }

        internal void Paint(Graphics3D aGraphics3D)
        {
            if (BeforeDrawValues != null)
            {
                BeforeDrawValues(this, aGraphics3D);
            }
            Graphics g = aGraphics3D.Graphics;
            Axis horiz = GetHorizAxis;
            Axis vert = GetVertAxis;
            PointF[] points = new PointF[Count];
            for (int i = 0; i < Count; i++)
            {
                points[i] = new PointF(Graphics3D.Clamp(horiz.CalcPosValue(_xValues[i])), Graphics3D.Clamp(vert.CalcPosValue(_yValues[i])));
            }
            DrawValues(g, points, horiz, vert);
            if (_marks.Visible)
            {
                if (!_marks.ClipText)
                {
                    g.ResetClip();
                }
                for (int i = 0; i < Count; i += Math.Max(1, _marks.DrawEvery))
                {
                    if (_labels[i].Length > 0)
                    {
                        _marks.Draw(g, _labels[i], points[i].X, points[i].Y);
                    }
                }
            }
            if (AfterDrawValues != null)
            {
                AfterDrawValues(this, aGraphics3D);
            }
        }

        internal virtual void DrawValues(Graphics g, PointF[] aPoints, Axis aHoriz, Axis aVert)
        {
            if (aPoints.Length > 1 && _linePen.IsDrawn)
            {
                using (Pen pen = _linePen.CreatePen())
                {
                    g.DrawLines(pen, aPoints);
                }
            }
        }

        /// <summary>
        /// The colour that the legend shows for the series.
        /// </summary>
        internal virtual Color LegendColor
        {
            get { return Color; }
        }
        #endregion Drawing
    }

    public class FastLine : Series
    {
        public TreatNullsStyle TreatNulls { get; set; }

        internal override Color LegendColor
        {
            get { return LinePen.Color; }
        }
    }

    public class Points : Series
    {
        private readonly SeriesPointer _pointer = new SeriesPointer();

        public SeriesPointer Pointer
        {
            get { return _pointer; }
        }

        internal override void DrawValues(Graphics g, PointF[] aPoints, Axis aHoriz, Axis aVert)
        {
            foreach (PointF point in aPoints)
            {
                _pointer.Draw(g, point.X, point.Y);
            }
        }
    }

    public class Bar : Series
    {
        public Bar()
        {
            BarWidthPercent = 70;
        }

        public MultiBars MultiBar { get; set; }

        /// <summary>
        /// True: bars rise from zero; false: from the bottom of the vertical axis.
        /// </summary>
        public bool UseOrigin { get; set; }

        /// <summary>
        /// Bar width in pixels; 0 takes BarWidthPercent of the space per point.
        /// </summary>
        public int CustomBarWidth { get; set; }

        public int BarWidthPercent { get; set; }

        internal override Color LegendColor
        {
            get { return Brush.Color; }
        }

        internal override void DrawValues(Graphics g, PointF[] aPoints, Axis aHoriz, Axis aVert)
        {
            if (aPoints.Length == 0)
            {
                return;
            }
            float width = CustomBarWidth;
            if (width <= 0)
            {
                float slot = Math.Abs(aHoriz.IAxisSize) / (float)Math.Max(1, aPoints.Length);
                width = Math.Max(1F, slot * BarWidthPercent / 100F);
            }
            // The origin is fixed at 0 here. TeeChart's Bar has an Origin value that UseOrigin
            // refers to.
            float baseline = UseOrigin ? Graphics3D.Clamp(aVert.CalcPosValue(0)) : aVert.IEndPos;
            using (Brush brush = Brush.CreateBrush())
            using (Pen pen = Pen.CreatePen())
            {
                foreach (PointF point in aPoints)
                {
                    RectangleF bar = RectangleF.FromLTRB(point.X - width / 2, Math.Min(point.Y, baseline), point.X + width / 2, Math.Max(point.Y, baseline));
                    if (Brush.IsDrawn)
                    {
                        g.FillRectangle(brush, bar);
                    }
                    if (Pen.IsDrawn)
                    {
                        g.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A line whose area down to the bottom of its vertical axis is filled.
    /// </summary>
    public class Area : Series
    {
        private readonly SeriesPointer _pointer = new SeriesPointer();
        private readonly ChartBrush _areaBrush = new ChartBrush(Color.SteelBlue);
        private readonly ChartPen _areaLines = new ChartPen(Color.Black);
        /// <summary>
        /// Gradient and TopGradient only keep what is set, and the area is always filled with
        /// AreaBrush's solid colour. TeeChart fills with the gradient once it is made visible.
        /// </summary>
        private readonly Gradient _gradient = new Gradient();
        private readonly Gradient _topGradient = new Gradient();

        public Area()
        {
            _pointer.Visible = false;
        }

        public SeriesPointer Pointer
        {
            get { return _pointer; }
        }

        public ChartBrush AreaBrush
        {
            get { return _areaBrush; }
        }

        /// <summary>
        /// The vertical lines from each point down to the bottom.
        /// </summary>
        public ChartPen AreaLines
        {
            get { return _areaLines; }
        }

        public Gradient Gradient
        {
            get { return _gradient; }
        }

        public Gradient TopGradient
        {
            get { return _topGradient; }
        }

        internal override Color LegendColor
        {
            get { return AreaBrush.Color; }
        }

        internal override void DrawValues(Graphics g, PointF[] aPoints, Axis aHoriz, Axis aVert)
        {
            if (aPoints.Length < 2)
            {
                return;
            }
            float bottom = aVert.IEndPos;
            PointF[] outline = new PointF[aPoints.Length + 2];
            aPoints.CopyTo(outline, 0);
            outline[aPoints.Length] = new PointF(aPoints[aPoints.Length - 1].X, bottom);
            outline[aPoints.Length + 1] = new PointF(aPoints[0].X, bottom);
            if (_areaBrush.IsDrawn)
            {
                using (Brush brush = _areaBrush.CreateBrush())
                {
                    g.FillPolygon(brush, outline);
                }
            }
            if (_areaLines.IsDrawn)
            {
                using (Pen pen = _areaLines.CreatePen())
                {
                    foreach (PointF point in aPoints)
                    {
                        g.DrawLine(pen, point.X, point.Y, point.X, bottom);
                    }
                }
            }
            base.DrawValues(g, aPoints, aHoriz, aVert);
            foreach (PointF point in aPoints)
            {
                _pointer.Draw(g, point.X, point.Y);
            }
        }
    }
}
