// Stand-in for Steema.TeeChart.Tools (Tool, CursorTool, Annotation, their enums and the cursor
// change event): only the members that the program calls. A cursor keeps its position, is drawn
// as lines across the chart, can be dragged with the mouse (snapping to its series) and raises
// Change whenever it moves; an annotation draws its text box in a corner of the chart.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public enum CursorToolStyles
    {
        Horizontal,
        Vertical,
        Both
    }

    public enum SnapStyle
    {
        Vertical
    }

    public enum AnnotationPositions
    {
        RightBottom
    }

    public class CursorChangeEventArgs : EventArgs
    {
    }

    public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

    public abstract class Tool : Component
    {
        private bool _active = true;

        internal TChart Owner;

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (Owner != null)
                {
                    Owner.Changed();
                }
            }
        }

        internal abstract void Paint(Graphics g, Rectangle aChartRect);
    }

    public class CursorTool : Tool
    {
        private readonly ChartPen _pen = new ChartPen(Color.Black);
        private double _xValue;
        private double _yValue;

        public event CursorChangeEventHandler Change;

        public CursorTool()
        {
            Style = CursorToolStyles.Both;
            CursorClickTolerance = 3;
        }

        public CursorToolStyles Style { get; set; }

        public ChartPen Pen
        {
            get { return _pen; }
        }

        /// <summary>
        /// The series whose axes the cursor uses and whose points it snaps to.
        /// </summary>
        public Styles.Series Series { get; set; }

        public bool Snap { get; set; }
        public SnapStyle SnapStyle { get; set; }
        public bool UseChartRect { get; set; }

        /// <summary>
        /// How many pixels away from its line a click still grabs the cursor.
        /// </summary>
        public int CursorClickTolerance { get; set; }

        public Chart Chart
        {
            get { return Owner == null ? null : Owner.Chart; }
        }

        public Axis GetHorizAxis
        {
            get { return Series != null ? Series.GetHorizAxis : Owner.Axes.Bottom; }
        }

        public Axis GetVertAxis
        {
            get { return Series != null ? Series.GetVertAxis : Owner.Axes.Left; }
        }

        /// <summary>
        /// Setting a different value moves the cursor and raises Change.
        /// </summary>
        public double XValue
        {
            get { return _xValue; }
            set
            {
                if (value != _xValue)
                {
                    _xValue = value;
                    Moved();
                }
            }
        }

        public double YValue
        {
            get { return _yValue; }
            set
            {
                if (value != _yValue)
                {
                    _yValue = value;
                    Moved();
                }
            }
        }

        private void Moved()
        {
            if (Change != null)
            {
                Change(this, new CursorChangeEventArgs());
            }
            if (Owner != null)
            {
                Owner.Changed();
            }
        }

        private bool DrawsVertical
        {
            get { return Style != CursorToolStyles.Horizontal; }
        }

        private bool DrawsHorizontal
        {
            get { return Style != CursorToolStyles.Vertical; }
        }

        /// <summary>
        /// Which of the cursor's lines a click at the point grabs.
        /// </summary>
        internal bool HitTest(Point aPoint, out bool aVertical, out bool aHorizontal)
        {
            aVertical = DrawsVertical && Math.Abs(GetHorizAxis.CalcXPosValue(_xValue) - aPoint.X) <= CursorClickTolerance;
            aHorizontal = DrawsHorizontal && Math.Abs(GetVertAxis.CalcYPosValue(_yValue) - aPoint.Y) <= CursorClickTolerance;
            return aVertical || aHorizontal;
        }

        /// <summary>
        /// Moves the grabbed lines to the mouse; with Snap the vertical line goes to the nearest
        /// point of the series.
        /// </summary>
        internal void DragTo(Point aPoint, bool aVertical, bool aHorizontal)
        {
            if (aVertical)
            {
                double x = GetHorizAxis.CalcPosPoint(aPoint.X);
                if (Snap && Series != null && Series.Count > 0)
                {
                    int nearest = 0;
                    for (int i = 1; i < Series.Count; i++)
                    {
                        if (Math.Abs(Series.XValues[i] - x) < Math.Abs(Series.XValues[nearest] - x))
                        {
                            nearest = i;
                        }
                    }
                    x = Series.XValues[nearest];
                }
                XValue = x;
            }
            if (aHorizontal)
            {
                YValue = GetVertAxis.CalcPosPoint(aPoint.Y);
            }
        }

        internal override void Paint(Graphics g, Rectangle aChartRect)
        {
            if (!_pen.IsDrawn)
            {
                return;
            }
            using (Pen pen = _pen.CreatePen())
            {
                if (DrawsVertical)
                {
                    float x = Graphics3D.Clamp(GetHorizAxis.CalcPosValue(_xValue));
                    g.DrawLine(pen, x, aChartRect.Top, x, aChartRect.Bottom);
                }
                if (DrawsHorizontal)
                {
                    float y = Graphics3D.Clamp(GetVertAxis.CalcPosValue(_yValue));
                    g.DrawLine(pen, aChartRect.Left, y, aChartRect.Right, y);
                }
            }
        }
    }

    public class Annotation : Tool
    {
        private readonly TextShape _shape = new TextShape();
        private readonly Styles.Callout _callout = new Styles.Callout();

        public TextShape Shape
        {
            get { return _shape; }
        }

        public Styles.Callout Callout
        {
            get { return _callout; }
        }

        public string Text
        {
            get { return _shape.Text; }
            set
            {
                _shape.Text = value;
                if (Owner != null)
                {
                    Owner.Changed();
                }
            }
        }

        public AnnotationPositions Position { get; set; }
        public bool AutoSize { get; set; }
        public bool ClipText { get; set; }
        public Cursor Cursor { get; set; }

        internal override void Paint(Graphics g, Rectangle aChartRect)
        {
            using (Font font = _shape.Font.CreateFont())
            {
                SizeF size = g.MeasureString(_shape.Text, font);
                Rectangle box = new Rectangle(aChartRect.Right - (int)size.Width - 14, aChartRect.Bottom - (int)size.Height - 10, (int)size.Width + 8, (int)size.Height + 4);
                _shape.Paint(g, box, font, StringAlignment.Center);
            }
        }
    }
}
