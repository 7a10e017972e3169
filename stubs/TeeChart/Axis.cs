// Stand-in for the axes of Steema TeeChart (Axes, CustomAxes, Axis, AxisLabels, AxisLabelsItems,
// AxisTitle, TicksPen): only the members that the program calls. An axis keeps its scale as set
// (or takes it from its series when automatic), is placed by the chart's layout and converts
// values to pixels and back, linear or logarithmic.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart
{
    public class Axes
    {
        private readonly Axis _left;
        private readonly Axis _right;
        private readonly Axis _top;
        private readonly Axis _bottom;
        private readonly CustomAxes _custom = new CustomAxes();

        internal Axes(TChart aChart)
        {
            _left = new Axis(aChart, false, false);
            _right = new Axis(aChart, false, true);
            _top = new Axis(aChart, true, true);
            _bottom = new Axis(aChart, true, false);
            _custom.Chart = aChart;
        }

        public Axis Left
        {
            get { return _left; }
        }

        public Axis Right
        {
            get { return _right; }
        }

        public Axis Top
        {
            get { return _top; }
        }

        public Axis Bottom
        {
            get { return _bottom; }
        }

        public CustomAxes Custom
        {
            get { return _custom; }
        }

        /// <summary>
        /// The four standard axes followed by the custom ones.
        /// </summary>
        internal IEnumerable<Axis> All
        {
            get
            {
                yield return _left;
                yield return _right;
                yield return _top;
                yield return _bottom;
                foreach (Axis axis in _custom)
                {
                    yield return axis;
                }
            }
        }
    }

    public class CustomAxes : CollectionBase
    {
        internal TChart Chart;

        public void Add(Axis aAxis)
        {
            aAxis.Chart = Chart;
            InnerList.Add(aAxis);
        }
    }

    public class TicksPen : ChartPen
    {
        internal TicksPen(Color aColor, int aLength)
            : base(aColor)
        {
            Length = aLength;
        }

        public int Length { get; set; }
    }

    public class AxisTitle : TextShape
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class AxisLabelsItems : CollectionBase
    {
        public void Add(double aValue)
        {
            InnerList.Add(aValue);
        }

        internal IEnumerable<double> Values
        {
            get
            {
                foreach (object value in InnerList)
                {
                    yield return (double)value;
                }
            }
        }
    }

    public class AxisLabels
    {
        private readonly AxisLabelsItems _items = new AxisLabelsItems();
        private readonly ChartFont _font = new ChartFont();

        internal AxisLabels()
        {
            ValueFormat = "#,##0.###";
            Separation = 10;
        }

        public string ValueFormat { get; set; }

        /// <summary>
        /// Room in pixels that the labels take beside a vertical axis; 0 measures the labels.
        /// </summary>
        public int CustomSize { get; set; }

        /// <summary>
        /// Minimum gap between two labels, in percent of a label's size.
        /// </summary>
        public int Separation { get; set; }

        /// <summary>
        /// Custom labels: when it holds values, only those are labelled.
        /// </summary>
        public AxisLabelsItems Items
        {
            get { return _items; }
        }

        internal ChartFont Font
        {
            get { return _font; }
        }

        internal string Format(double aValue)
        {
            try
            {
                return aValue.ToString(ValueFormat);
            }
            catch (FormatException)
            {
                return aValue.ToString();
            }
        }
    }

    public class Axis : Component
    {
        private readonly AxisTitle _title = new AxisTitle();
        private readonly AxisLabels _labels = new AxisLabels();
        private readonly ChartPen _minorGrid = new ChartPen(Color.Gray);
        private readonly TicksPen _ticks = new TicksPen(Color.DimGray, 4);
        private readonly TicksPen _minorTicks = new TicksPen(Color.DimGray, 2);
        private readonly ChartPen _grid = new ChartPen(Color.Silver);
        private bool _automaticMinimum = true;
        private bool _automaticMaximum = true;
        private double _minimum;
        private double _maximum;

        internal TChart Chart;

        /// <summary>
        /// A custom axis, placed by Horizontal and OtherSide.
        /// </summary>
        public Axis(IContainer aContainer)
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
            Init();
        }

        internal Axis(TChart aChart, bool aHorizontal, bool aOtherSide)
        {
            Chart = aChart;
            Horizontal = aHorizontal;
            OtherSide = aOtherSide;
            Init();
        }

        private void Init()
        {
            EndPosition = 100;
            Visible = true;
            _grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            _minorGrid.Visible = false;
            _minorTicks.Visible = true;
            _title.Transparent = true;
            _title.Font.Bold = true;
        }

        #region Scale
        public bool Automatic
        {
            get { return _automaticMinimum && _automaticMaximum; }
            set
            {
                _automaticMinimum = value;
                _automaticMaximum = value;
                Changed();
            }
        }

        public bool AutomaticMinimum
        {
            get { return _automaticMinimum; }
            set { _automaticMinimum = value; Changed(); }
        }

        public bool AutomaticMaximum
        {
            get { return _automaticMaximum; }
            set { _automaticMaximum = value; Changed(); }
        }

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Changed(); }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Changed(); }
        }

        /// <summary>
        /// Changing this does not call Changed, so a drawn chart is not told to repaint. The same
        /// holds for Increment, the offsets and the placement properties. This differs from Minimum
        /// and Maximum here, and from TeeChart, where changing an axis property repaints the chart.
        /// </summary>
        public bool Logarithmic { get; set; }

        /// <summary>
        /// Smallest step between two automatic labels; 0 lets the axis choose.
        /// </summary>
        public double Increment { get; set; }

        /// <summary>
        /// Pixels kept free before the minimum and after the maximum.
        /// </summary>
        public int MinimumOffset { get; set; }

        public int MaximumOffset { get; set; }
        #endregion Scale

        #region Placement
        /// <summary>
        /// Start and end of the axis in percent of the chart rectangle's width (horizontal) or
        /// height (vertical).
        /// </summary>
        public double StartPosition { get; set; }

        public double EndPosition { get; set; }

        public bool Horizontal { get; set; }

        /// <summary>
        /// Drawn at the top (horizontal) or at the right (vertical).
        /// </summary>
        public bool OtherSide { get; set; }

        public double ZPosition { get; set; }

        public bool Visible { get; set; }

        public int IStartPos
        {
            get
            {
                Rectangle rect = Chart.ChartRect;
                return Horizontal
                    ? rect.Left + (int)Math.Round(rect.Width * StartPosition / 100.0)
                    : rect.Top + (int)Math.Round(rect.Height * StartPosition / 100.0);
            }
        }

        public int IEndPos
        {
            get
            {
                Rectangle rect = Chart.ChartRect;
                return Horizontal
                    ? rect.Left + (int)Math.Round(rect.Width * EndPosition / 100.0)
                    : rect.Top + (int)Math.Round(rect.Height * EndPosition / 100.0);
            }
        }

        public int IAxisSize
        {
            get { return IEndPos - IStartPos; }
        }
        #endregion Placement

        #region Format
        public AxisTitle Title
        {
            get { return _title; }
        }

        public AxisLabels Labels
        {
            get { return _labels; }
        }

        public ChartPen MinorGrid
        {
            get { return _minorGrid; }
        }

        public TicksPen Ticks
        {
            get { return _ticks; }
        }

        public TicksPen MinorTicks
        {
            get { return _minorTicks; }
        }

        /// <summary>
        /// In this stub this starts at 0, so no minor ticks fall between labels until it is set.
        /// TeeChart starts it at 3.
        /// </summary>
        public int MinorTickCount { get; set; }

        public bool TickOnLabelsOnly { get; set; }

        internal ChartPen Grid
        {
            get { return _grid; }
        }
        #endregion Format

        #region Value and pixel conversion
        public double CalcPosValue(double aValue)
        {
            double first;
            double last;
            PixelRange(out first, out last);
            return first + (last - first) * Fraction(aValue);
        }

        public int CalcXPosValue(double aValue)
        {
            return ToPixel(CalcPosValue(aValue));
        }

        public int CalcYPosValue(double aValue)
        {
            return ToPixel(CalcPosValue(aValue));
        }

        /// <summary>
        /// The value at a pixel position, the inverse of CalcPosValue.
        /// </summary>
        public double CalcPosPoint(int aPosition)
        {
            double first;
            double last;
            PixelRange(out first, out last);
            double fraction = (last == first) ? 0.0 : (aPosition - first) / (last - first);
            if (UsesLog)
            {
                double logMin = Math.Log10(_minimum);
                return Math.Pow(10.0, logMin + fraction * (Math.Log10(_maximum) - logMin));
            }
            return _minimum + fraction * (_maximum - _minimum);
        }

        private bool UsesLog
        {
            get { return Logarithmic && _minimum > 0 && _maximum > 0; }
        }

        private double Fraction(double aValue)
        {
            if (UsesLog)
            {
                double logMin = Math.Log10(_minimum);
                double logSpan = Math.Log10(_maximum) - logMin;
                double logValue = aValue > 0 ? Math.Log10(aValue) : logMin - 10 * Math.Max(1.0, Math.Abs(logSpan));
                return logSpan == 0 ? 0.0 : (logValue - logMin) / logSpan;
            }
            double span = _maximum - _minimum;
            return span == 0 ? 0.0 : (aValue - _minimum) / span;
        }

        /// <summary>
        /// Pixels of the minimum and the maximum: left to right for horizontal axes, bottom to top
        /// for vertical ones.
        /// </summary>
        private void PixelRange(out double aFirst, out double aLast)
        {
            if (Horizontal)
            {
                aFirst = IStartPos + MinimumOffset;
                aLast = IEndPos - MaximumOffset;
            }
            else
            {
                aFirst = IEndPos - MinimumOffset;
                aLast = IStartPos + MaximumOffset;
            }
        }

        private static int ToPixel(double aPosition)
        {
            return (int)Math.Round(Math.Max(int.MinValue / 2.0, Math.Min(int.MaxValue / 2.0, aPosition)));
        }

        /// <summary>
        /// Shifts the scale so that its content follows a mouse move of the given pixels.
        /// </summary>
        internal void ScrollBy(int aPixels)
        {
            int minimumPos = ToPixel(CalcPosValue(_minimum));
            int maximumPos = ToPixel(CalcPosValue(_maximum));
            double minimum = CalcPosPoint(minimumPos - aPixels);
            double maximum = CalcPosPoint(maximumPos - aPixels);
            _automaticMinimum = false;
            _automaticMaximum = false;
            _minimum = minimum;
            _maximum = maximum;
        }
        #endregion Value and pixel conversion

        #region Chart internals
        private void Changed()
        {
            if (Chart != null)
            {
                Chart.Changed();
            }
        }

        /// <summary>
        /// Takes the automatic ends from the visible series drawn on this axis.
        /// </summary>
        internal void AdjustAutomatic(IEnumerable<Styles.Series> aSeries)
        {
            if (!_automaticMinimum && !_automaticMaximum)
            {
                return;
            }
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (Styles.Series series in aSeries)
            {
                if (series.Visible && series.Count > 0)
                {
                    Styles.ValueList values = (Horizontal ? series.GetHorizAxis : series.GetVertAxis) == this
                        ? (Horizontal ? series.XValues : series.YValues)
                        : null;
                    if (values != null)
                    {
                        for (int i = 0; i < values.Count; i++)
                        {
                            min = Math.Min(min, values[i]);
                            max = Math.Max(max, values[i]);
                        }
                    }
                }
            }
            if (min > max)
            {
                return;
            }
            if (min == max)
            {
                min -= 1;
                max += 1;
            }
            if (_automaticMinimum)
            {
                _minimum = min;
            }
            if (_automaticMaximum)
            {
                _maximum = max;
            }
        }

        /// <summary>
        /// The labelled values: the custom items when there are some, otherwise round steps (or
        /// decades on a logarithmic axis) that leave room for the label text.
        /// </summary>
        internal List<double> LabelValues(int aLabelSize)
        {
            List<double> values = new List<double>();
            double min = Math.Min(_minimum, _maximum);
            double max = Math.Max(_minimum, _maximum);
            if (_labels.Items.Count > 0)
            {
                foreach (double value in _labels.Items.Values)
                {
                    if (value >= min && value <= max)
                    {
                        values.Add(value);
                    }
                }
                return values;
            }
            if (max <= min)
            {
                values.Add(min);
                return values;
            }
            int pixels = Math.Max(1, Math.Abs(IAxisSize));
            int maxCount = Math.Max(2, pixels / Math.Max(10, aLabelSize * (100 + _labels.Separation) / 100));
            if (UsesLog && max / min >= 10)
            {
                int step = Math.Max(1, (int)Math.Ceiling((Math.Log10(max) - Math.Log10(min)) / maxCount));
                for (int decade = (int)Math.Ceiling(Math.Log10(min) - 1e-9); decade <= Math.Floor(Math.Log10(max) + 1e-9); decade += step)
                {
                    values.Add(Math.Pow(10, decade));
                }
                return values;
            }
            double rawStep = Math.Max((max - min) / maxCount, Increment);
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rawStep)));
            double niceStep = magnitude;
            foreach (double factor in new double[] { 1, 2, 5, 10 })
            {
                niceStep = factor * magnitude;
                if (niceStep >= rawStep)
                {
                    break;
                }
            }
            for (double value = Math.Ceiling(min / niceStep - 1e-9) * niceStep; value <= max + niceStep * 1e-9; value += niceStep)
            {
                values.Add(Math.Abs(value) < niceStep * 1e-9 ? 0.0 : value);
            }
            return values;
        }
        #endregion Chart internals
    }
}
