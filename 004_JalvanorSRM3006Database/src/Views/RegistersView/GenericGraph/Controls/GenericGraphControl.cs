/*
 * Draws measurement traces on a TeeChart chart, either as fast lines or as bars, and lets the user
 * move two markers and a pair of limit cursors over them. Show runs the full pipeline: it clears
 * the chart, applies trace attributes, sets the Y and X scales and decorations, loads trace
 * values, and then places markers and limits. UpdateDisplayRange repeats the scale, marker and
 * limit steps after the data object has changed its ranges. The top axis runs in series-index
 * units and the bottom axis shows scaled world values; _genericGraphData converts between the two,
 * and the scroll, zoom and wheel handlers keep both axes in step. In bar mode a secondary
 * horizontal axis at the right carries the trailing secondary values in their own bar series.
 * Marker, limit, wheel and resize handlers take effect only after EnableEvents(true).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

using Jalvanor.SRM3006.Windows.Forms.UserControls.Contracts.Event;

using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Utils;

using Steema.TeeChart;
using Styles = Steema.TeeChart.Styles;
using Tools = Steema.TeeChart.Tools;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph.Controls
{
    public partial class GenericGraphControl : UserControl, IGenericGraphControl
    {
        /// <summary>
        /// Created on the first CalculateBarWidth call that sees a positive top-axis span, and
        /// updated in place after that; ReScaleX and SetBarWidth read it, so they depend on that
        /// call having happened.
        /// </summary>
        private BarWidths _barWidths;

        #region Fields
        // event
        private event GraphicalMarkerChangeHandler _onMarkerMoved;
        /// <summary>
        /// Backing delegates for the public events below; each is raised only after a null check,
        /// so having no subscriber is allowed.
        /// </summary>
        private event EventHandler _onMouseZoomed;
        private event EventHandler _onMouseZoomUndone;
        private event EventHandler _onChartScrolled;
        private event EventHandler _onLimitsChanged;

        private double _startX;

        /// <summary>
        /// Horizontal scroll bounds set by SetXScale: the top pair is in index units and the bottom
        /// pair in scaled x units; tChart1_Scroll clamps the axes to them.
        /// </summary>
        private double _boundsTopMin;
        private double _boundsTopMax;
        private double _boundsBottomMax;
        private double _boundsBottomMin;
        /// <summary>
        /// Fixed range of the secondary x axis in bar mode. With 20 measured values and 3 secondary
        /// values this gives max 19.5 and min 16.5; tChart1_Scroll puts these back after every
        /// scroll, so that axis never scrolls.
        /// </summary>
        private double _boundsBottom2ndMax;
        private double _boundsBottom2ndMin;

        /// <summary>
        /// Each wraps a cursor tool and a decoration series, built in CustomizeComponents with the
        /// names "A" and "B" that SetMarker switches on.
        /// </summary>
        private GraphicalMarker _graphicalMarkerA;
        private GraphicalMarker _graphicalMarkerB;
        /// <summary>
        /// Wraps the two vertical limit cursors and the shaded area series that spans the region
        /// between them.
        /// </summary>
        private Xlimits _xLimits;

        /// <summary>
        /// Cached by SetYScale from the data object.
        /// </summary>
        private IYscale yScale;

        /// <summary>
        /// The three tables share the same eight trace-type keys, so a key that is valid for one
        /// can index the others.
        /// </summary>
        private Dictionary<TraceTypes, Styles.FastLine> _lines;
        private Dictionary<TraceTypes, Styles.Bar> _bars;
        private Dictionary<TraceTypes, Styles.Bar> _bars2nd;

        /// <summary>
        /// Current subscription state; EnableEvents compares against it so that handlers are never
        /// attached twice.
        /// </summary>
        private bool _eventsEnabled;
        /// <summary>
        /// Rebuilt whenever the left axis range changes (SetYScale, scroll) and drawn in
        /// tChart1_BeforeDrawAxes.
        /// </summary>
        private YscaleTicks _yScaleTicks;

        /// <summary>
        /// Null until Show is given data; most public members dereference it without a check.
        /// </summary>
        private IGenericGraphData _genericGraphData;

        /// <summary>
        /// True only while ClearTraces undoes a zoom, so that tChart1_UndoneZoom does not report
        /// that undo as a user action.
        /// </summary>
        private bool _zoomUndoneByCode;

        /// <summary>
        /// Becomes true once LoadTraces has added a trace; until then tChart1_Zoomed ignores zoom
        /// events.
        /// </summary>
        private bool _zoomedEnable;

        /// <summary>
        /// Pixel position of the last mouse press; the logarithmic scroll measures vertical drag
        /// from this Y.
        /// </summary>
        private int _mouseDownX;
        private int _mouseDownY;

        /// <summary>
        /// Axis ranges captured at mouse press. tChart1_Scroll derives new ranges from these rather
        /// than from the live values, so a drag is always relative to where it started.
        /// </summary>
        private double _leftAxisYmax;
        private double _leftAxisYmin;
        private double _rightAxisYmax;
        private double _rightAxisSecondaryYmin;
        private double _rightAxisSecondaryYmax;
        private double _rightAxisYmin;

        /// <summary>
        /// Pixel Y of the right axis maximum and minimum at press; LogAxisIncrement divides by
        /// their difference.
        /// </summary>
        private int _graphTop;
        private int _graphBottom;
        /// <summary>
        /// Natural-log change of the axis range per pixel of drag, computed at press for each
        /// logarithmic axis.
        /// </summary>
        private double _logRightAxisIncrement;
        private double _logLeftAxisIncrement;

        /// <summary>
        /// Set by tChart1_Scroll and consumed by tChart1_MouseUp, so OnChartScrolled fires once per
        /// drag rather than once per scroll step.
        /// </summary>
        private bool _scrolled;
        /// <summary>
        /// Latest pointer position from MouseMove; the logarithmic scroll reads the current Y from
        /// here.
        /// </summary>
        private int _mouseCurentX;
        private int _mouseCurentY;

        /// <summary>
        /// True when both markers are on and sit on different traces; this switches the marker
        /// events to the "Δ" form carrying both Y values.
        /// </summary>
        private bool _markerCoupled;

        #endregion Fields
        #region Construction
        public GenericGraphControl()
        {
            // Must run first, because CustomizeComponents stores the series and tools that the
            // designer code creates.
            InitializeComponent();
            CustomizeComponents();
        }

        /// <summary>
        /// Same setup as the default constructor, followed by resizing and one draw at the
        /// requested pixel size.
        /// </summary>
        public GenericGraphControl(int aWidth, int aHeight)
        {
            InitializeComponent();
            CustomizeComponents();
            Size = new Size(aWidth, aHeight);
            tChart1.Draw();
        }


        #endregion Construction

        #region Region <------  Collections (IList,Dictionary,...)  ------>

        private IList<float> _tChartTrace = new List<float>();
        #endregion Collections


        #region Miscelaneous

        /// <summary>
        /// Builds the trace-type lookup tables and the marker and limit wrappers. Other methods
        /// index the tables directly, so a trace type missing here would throw KeyNotFoundException
        /// wherever it is looked up.
        /// </summary>
        private void CustomizeComponents()
        {
            // lines
            _lines = new Dictionary<TraceTypes, Styles.FastLine>();
            _lines.Add(TraceTypes.Act, _lineAct);
            _lines.Add(TraceTypes.Avg, _lineAvg);
            _lines.Add(TraceTypes.Max, _lineMax);
            _lines.Add(TraceTypes.Min, _lineMin);
            _lines.Add(TraceTypes.MnA, _lineMnA);
            _lines.Add(TraceTypes.SpA, _lineSpA);
            _lines.Add(TraceTypes.MxA, _lineMxA);
            _lines.Add(TraceTypes.Std, _lineStd);

            // bars
            _bars = new Dictionary<TraceTypes, Styles.Bar>();
            _bars.Add(TraceTypes.Act, _barAct);
            _bars.Add(TraceTypes.Avg, _barAvg);
            _bars.Add(TraceTypes.Max, _barMax);
            _bars.Add(TraceTypes.Min, _barMin);
            _bars.Add(TraceTypes.MnA, _barMnA);
            _bars.Add(TraceTypes.SpA, _barSpA);
            _bars.Add(TraceTypes.MxA, _barMxA);
            _bars.Add(TraceTypes.Std, _barStd);

            // bars 2nd
            _bars2nd = new Dictionary<TraceTypes, Styles.Bar>();
            _bars2nd.Add(TraceTypes.Act, _bar2ndAct);
            _bars2nd.Add(TraceTypes.Avg, _bar2ndAvg);
            _bars2nd.Add(TraceTypes.Max, _bar2ndMax);
            _bars2nd.Add(TraceTypes.Min, _bar2ndMin);
            _bars2nd.Add(TraceTypes.MnA, _bar2ndMnA);
            _bars2nd.Add(TraceTypes.SpA, _bar2ndSpA);
            _bars2nd.Add(TraceTypes.MxA, _bar2ndMxA);
            _bars2nd.Add(TraceTypes.Std, _bar2ndStd);

            // The names "A" and "B" given here are the same ones that marker names in the marker
            // set are matched against.
            _graphicalMarkerA = new GraphicalMarker(_cursorA, _markerDecoA, "A");
            _graphicalMarkerB = new GraphicalMarker(_cursorB, _markerDecoB, "B");
            _xLimits = new Xlimits(_limitMin, _limitMax, _integrationLimits);
        }
 
        /// <summary>
        /// Toggles the subscriptions to marker, limit, wheel and resize events. Calling it again
        /// with the current state does nothing. Removal with a new delegate instance works because
        /// delegates compare equal by target and method.
        /// </summary>
        public void EnableEvents(bool aEnabled)
        {
            if (aEnabled != _eventsEnabled)
            {
                _eventsEnabled = aEnabled;
                if (_eventsEnabled)
                {
                    _graphicalMarkerA.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(_graphicalMarkerA_Change);
                    _graphicalMarkerB.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(_graphicalMarkerB_Change);
                    _xLimits.Change += new EventHandler(_xLimits_Change);
                    // Wheel and resize are handled only while enabled, so a resize made while
                    // disabled does not recompute decorations or bar widths.
                    MouseWheel += new MouseEventHandler(GenericGraphControl_MouseWheel);
                    SizeChanged += new EventHandler(GenericGraphControl_SizeChanged);
                }
                else
                {
                    _graphicalMarkerA.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(_graphicalMarkerA_Change);
                    _graphicalMarkerB.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(_graphicalMarkerB_Change);
                    _xLimits.Change -= new EventHandler(_xLimits_Change);
                    MouseWheel -= new MouseEventHandler(GenericGraphControl_MouseWheel);
                    SizeChanged -= new EventHandler(GenericGraphControl_SizeChanged);
                }
            }
        }
        #endregion Miscelaneous

        #region Event

        /// <summary>
        /// The public events forward straight to the private delegates above.
        /// </summary>
        public event GraphicalMarkerChangeHandler OnMarkerMoved
        {
            add { _onMarkerMoved += value; }
            remove { _onMarkerMoved -= value; }
        }

        public event EventHandler OnMouseZoomed
        {
            add { _onMouseZoomed += value; }
            remove { _onMouseZoomed -= value; }
        }

        public event EventHandler OnMouseZoomUndone
        {
            add { _onMouseZoomUndone += value; }
            remove { _onMouseZoomUndone -= value; }
        }

        public event EventHandler OnChartScrolled
        {
            add { _onChartScrolled += value; }
            remove { _onChartScrolled -= value; }
        }

        public event EventHandler OnLimitsChanged
        {
            add { _onLimitsChanged += value; }
            remove { _onLimitsChanged -= value; }
        }

        #endregion Event


        #region TChart
        #region TchartControl
        /// <summary>
        /// The marker keeps its X as a top-axis index; ToWorldValue turns it back into a world
        /// value. Needs Show to have set data first.
        /// </summary>
        public double XmarkerA
        {
            get
            {
                return _genericGraphData.ToWorldValue(_graphicalMarkerA.X);
            }
        }

        /// <summary>
        /// Y is returned as the marker holds it, with no conversion.
        /// </summary>
        public double YmarkerA
        {
            get
            {
                return _graphicalMarkerA.Y;
            }
        }

        // B-marker

        public double XmarkerB
        {
            get
            {
                return _genericGraphData.ToWorldValue(_graphicalMarkerB.X);
            }
        }

        public double YmarkerB
        {
            get
            {
                return _graphicalMarkerB.Y;
            }
        }

        // top horizontal axis
        public double Xstop
        {
            // Visible x range taken from the top axis, which is in index units, and converted to
            // world values.
            get
            {
                return (_genericGraphData.ToWorldValue(tChart1.Axes.Top.Maximum));
            }
        }

        public double Xstart
        {
            get
            {
                return (_genericGraphData.ToWorldValue(tChart1.Axes.Top.Minimum));
            }
        }

        // right vertical axis
        public double Ystop
        {
            // Visible y range in right-axis units, which are the units the series plot against.
            get
            {
                return (tChart1.Axes.Right.Maximum);
            }
        }

        public double Ystart
        {
            get
            {
                return (tChart1.Axes.Right.Minimum);
            }
        }

        /// <summary>
        /// Only trace types present in the tables are styled. Bar mode styles both the primary and
        /// the secondary bar series of a type; line mode styles the line; any other mode is
        /// ignored.
        /// </summary>
        private void SetAttributes(ITraceAttributesModel aTraceAttributes, TraceMode aTraceMode)
        {
            if (_lines.ContainsKey(aTraceAttributes.TraceType))
            {
                switch (aTraceMode)
                {
                    case TraceMode.Bar:
                        SetTraceAttributes(_bars[aTraceAttributes.TraceType], aTraceAttributes);
                        SetTraceAttributes(_bars2nd[aTraceAttributes.TraceType], aTraceAttributes);
                        break;

                    case TraceMode.Line:
                        SetTraceAttributes(_lines[aTraceAttributes.TraceType], aTraceAttributes);
                        break;
                }
            }
        }

        /// <summary>
        /// ColorAsString is split on commas into four integers passed to Color.FromArgb in alpha,
        /// red, green, blue order, so "255,0,128,0" gives opaque green. A non-number, fewer than
        /// four parts, or a component outside 0..255 throws, and the catch hides the line.
        /// </summary>
        private void SetTraceAttributes(Styles.FastLine aLine, ITraceAttributesModel aTraceAttributes)
        {
            string[] colorParams = aTraceAttributes.ColorAsString.Split(new char[] { ',' });
            try
            {
                aLine.LinePen.Color = Color.FromArgb(
                                int.Parse(colorParams[0]), int.Parse(colorParams[1]),
                                int.Parse(colorParams[2]), int.Parse(colorParams[3]));
                // The series colour follows the pen, so the legend text, which uses series colour
                // in the designer settings, matches the line.
                aLine.Color = aLine.LinePen.Color;
                aLine.Visible = aTraceAttributes.Visible;
                // Width is set last; if the colour parse fails, the catch leaves the line hidden
                // whatever was set before it.
                aLine.LinePen.Width = aTraceAttributes.LineWidth;
            }
            catch
            {
                aLine.Visible = false;
            }
        }

        /// <summary>
        /// Same colour format as the line overload; any parse or range failure hides the bar
        /// series.
        /// </summary>
        private void SetTraceAttributes(Styles.Bar aBar, ITraceAttributesModel aTraceAttributes)
        {
            string[] colorParams = aTraceAttributes.ColorAsString.Split(new char[] { ',' });
            Color barColor;
            try
            {
                // Std bars get one third of the given alpha (integer division: 255 becomes 85, 200
                // becomes 66), and their outline pen is fully transparent, so other bars show
                // through them.
                if (aTraceAttributes.TraceType == TraceTypes.Std)
                {
                    barColor = Color.FromArgb(int.Parse(colorParams[0]) / 3,
                                            int.Parse(colorParams[1]), int.Parse(colorParams[2]), int.Parse(colorParams[3]));
                    aBar.Color = barColor;
                    aBar.Brush.Color = barColor;
                    aBar.Pen.Color = barColor;
                    aBar.Pen.Visible = true;
                    aBar.Pen.Transparency = 100;
                }
                else
                {
                    barColor = Color.FromArgb(int.Parse(colorParams[0]), int.Parse(colorParams[1]),
                                                int.Parse(colorParams[2]), int.Parse(colorParams[3]));
                    aBar.Color = barColor;
                    aBar.Brush.Color = barColor;
                    aBar.Pen.Color = barColor;
                    aBar.Pen.Visible = true;
                }
                // Visibility is applied only after the colour succeeds; the catch path forces the
                // series hidden.
                aBar.Visible = aTraceAttributes.Visible;
            }
            catch
            {
                aBar.Visible = false;
            }
        }

        /// <summary>
        /// Recomputes bar geometry from current pixel sizes. The top-axis span gives the number of
        /// bar slots (min -0.5, max 19.5 gives 20; Convert.ToInt32 rounds halves to even). The
        /// width runs from the bottom axis start to the secondary axis end, and the height is the
        /// left axis length. A zero or negative span skips the update.
        /// </summary>
        private void CalculateBarWidth()
        {
            if (tChart1.Axes.Top.Maximum - tChart1.Axes.Top.Minimum > 0)
            {
                int numberOfMeasResults = Convert.ToInt32(tChart1.Axes.Top.Maximum - tChart1.Axes.Top.Minimum);
                int axisBottomSizeInPixels = _axisSecondaryX.IEndPos - tChart1.Axes.Bottom.IStartPos;
                int tchartSizeInPixels = tChart1.Axes.Left.IAxisSize;
                int numberOfSecondaryValues = _genericGraphData.NumberOfSecondaryValues;
                if (_barWidths == null)
                {
                    _barWidths = new BarWidths(axisBottomSizeInPixels, tchartSizeInPixels, numberOfMeasResults, numberOfSecondaryValues);
                }
                else
                {
                    _barWidths.Update(axisBottomSizeInPixels, tchartSizeInPixels, numberOfMeasResults, numberOfSecondaryValues);
                }
            }
        }

        /// <summary>
        /// Applies the percentages in _barWidths as axis end and start positions. The secondary
        /// axis starts at 100 minus its share, so a share of 15 puts it at 85. The chart is
        /// refreshed only when one of the three positions actually changes.
        /// </summary>
        private void ReScaleX()
        {
            // rescale x
            if ((tChart1.Axes.Bottom.EndPosition != _barWidths.AxisBottomSize)
                || (tChart1.Axes.Top.EndPosition != _barWidths.AxisBottomSize)
                || (_axisSecondaryX.StartPosition != 100 - _barWidths.AxisBottom2ndSize))
            {
                tChart1.Axes.Bottom.EndPosition = _barWidths.AxisBottomSize;
                tChart1.Axes.Top.EndPosition = _barWidths.AxisBottomSize;
                _axisSecondaryX.StartPosition = 100 - _barWidths.AxisBottom2ndSize;
                tChart1.Refresh();
            }
        }

        /// <summary>
        /// Both bar series of a type are sized: the primary takes 50 percent when TrueSpacing is
        /// set and 100 percent otherwise, and the secondary is always 50. Act bars take the narrow
        /// pixel width, Std the wide one, and all others the default. Because MultiBar is None,
        /// bars of different types overlap at the same x and differ only in width.
        /// </summary>
        private void SetBarWidth(TraceTypes aTraceType)
        {
            Styles.Bar bar1st = _bars[aTraceType];
            Styles.Bar bar2nd = _bars2nd[aTraceType];

            if (_barWidths.TrueSpacing)
            {
                bar1st.BarWidthPercent = 50;
            }
            else
            {
                bar1st.BarWidthPercent = 100;
            }

            bar2nd.BarWidthPercent = 50;

            switch (aTraceType)
            {
                case TraceTypes.Act:
                    {
                        bar1st.CustomBarWidth = _barWidths.BarWidthNarrow;
                        bar2nd.CustomBarWidth = _barWidths.BarWidth2ndNarrow;
                        break;
                    }
                case TraceTypes.Std:
                    {
                        bar1st.CustomBarWidth = _barWidths.BarWidthWide;
                        bar2nd.CustomBarWidth = _barWidths.BarWidth2ndWide;
                        break;
                    }
                default:
                    {
                        bar1st.CustomBarWidth = _barWidths.BarWidthDefault;
                        bar2nd.CustomBarWidth = _barWidths.BarWidth2ndDefault;
                        break;
                    }
            }
        }

        /// <summary>
        /// Hides and empties every series with repainting held off, so only one refresh happens at
        /// the end. That includes the axis helper series and the marker decorations; SetXScale and
        /// SetYScale make the helper series visible again.
        /// </summary>
        public void ClearTraces()
        {
            bool autoRepaintSaved = tChart1.AutoRepaint;
            tChart1.AutoRepaint = false;
            for (int i = 0; i < tChart1.Series.Count; i++)
            {
                tChart1.Series[i].Visible = false;
                tChart1.Series[i].Clear();
            }

            // The flag brackets the undo so tChart1_UndoneZoom updates the markers without raising
            // OnMouseZoomUndone.
            _zoomUndoneByCode = true;
            if (tChart1.Zoom.Zoomed)
            {
                tChart1.Zoom.Undo();
            }
            _zoomUndoneByCode = false;

            tChart1.Footer.Visible = false;
            tChart1.SubFooter.Visible = false;
            tChart1.Footer.Visible = false;
            _graphicalMarkerA.Visible = false;
            _graphicalMarkerB.Visible = false;
            // The saved repaint state is restored, and a refresh happens only if repainting was on
            // before.
            tChart1.AutoRepaint = autoRepaintSaved;
            if (autoRepaintSaved)
            {
                tChart1.Refresh();
            }
            _zoomUndoneByCode = false;
        }

        /// <summary>
        /// Replaces the displayed data set. With null data the chart is just cleared. Otherwise
        /// scales and decorations are applied and drawn once before loading, because bar-width
        /// calculation reads axis pixel positions that only a draw updates.
        /// </summary>
        public void Show(IGenericGraphData aGenericGraphData)
        {
            // initialisation

            bool autoRepaintSaved = tChart1.AutoRepaint;
            tChart1.AutoRepaint = false;
            ClearTraces();

            _genericGraphData = aGenericGraphData;

            if (_genericGraphData != null)
            {
                tChart1.AutoRepaint = false;
                // Attributes come first so colours and visibility are in place before values
                // arrive.
                UpdateTraceAttributes();
                SetYScale();
                SetXScale();
                SetDecorations();
                tChart1.AutoRepaint = true;

                tChart1.Refresh();

                // LoadTraces switches repainting off on its own; it is switched back on afterwards
                // so the refresh shows the loaded values before the markers are attached to
                // series.
                tChart1.AutoRepaint = autoRepaintSaved;

                LoadTraces();

                tChart1.AutoRepaint = true;
                tChart1.Refresh();
                // Markers and limits are placed last, after SetMarker can bind each marker to a
                // series that now holds data.
                UpdateMarkerSet();
                SetLimits();
            }

            tChart1.AutoRepaint = autoRepaintSaved;

        }

        /// <summary>
        /// Reloads header and footer text from LanguagePicker and reapplies the decorations and
        /// scales. If any step throws (for example, with no data yet), the zoom and overdrive
        /// banners are hidden and the axis text becomes two empty lines.
        /// </summary>
        public void LocalizeThis()
        {
            tChart1.Header.Text = LanguagePicker.Instance.GetValueForID("ID_IsZoomed");
            tChart1.Footer.Text = LanguagePicker.Instance.GetValueForID("ID_GraphOverdriven");
            try
            {
                SetDecorations();
                SetXScale();
                SetYScale();
            }
            catch
            {
                IsZoomed = false;
                Overdriven = false;
                Axis = string.Empty + Environment.NewLine + string.Empty;
            }
            finally
            {
                // When repainting is off, the chart is drawn once with the new text and then
                // repainting is turned off again.
                if (!tChart1.AutoRepaint)
                {
                    tChart1.AutoRepaint = true;
                    tChart1.Refresh();
                    tChart1.AutoRepaint = false;
                }
            }
        }

        /// <summary>
        /// Show traces on the chart.
        /// pre: SetXScale and SetYscale have been called
        /// </summary>
        private void LoadTraces()
        {
            bool autoRepaintSaved = tChart1.AutoRepaint;
            tChart1.AutoRepaint = false;

            // Bar mode needs _barWidths computed and the x axes repositioned before SetBarWidth
            // runs inside the loop.
            if (_genericGraphData.TraceMode == TraceMode.Bar)
            {
                CalculateBarWidth();
                ReScaleX();
            }

            IList<float> valueList = null;
            TraceMode traceMode = _genericGraphData.TraceMode;
            ITraceVirtAsFloats traceVirtAsFloat = null;
            TraceTypes traceType;
            ITraceAttributesModel traceAttributes;

            // Traces with no values are skipped. A trace whose type has no attributes throws on
            // the lookup, and the empty catch skips it silently.
            foreach (ITraceAsValues trace in _genericGraphData.TraceCollection)
            {
                traceType = trace.TraceParams.Tracetype;
                valueList = new List<float>();

                traceVirtAsFloat = new TraceVirtAsFloats(trace);
                if (traceVirtAsFloat.Count > 0)
                {
                    try
                    {
                        traceAttributes = _genericGraphData.TraceAttributes[traceType];

                        switch (traceMode)
                        {
                            case TraceMode.Bar:
                                {
                                    // Primary bars sit at x = 0, 1, 2, … with labels from
                                    // AxisLabel(i). When the loop ends, i equals the value count,
                                    // which the secondary-bar indices below rely on.
                                    Int32 i = 0;
                                    SetBarWidth(traceAttributes.TraceType);

                                    foreach (float temp in traceVirtAsFloat)
                                    {
                                        var mVal = temp;
                                        _bars[traceAttributes.TraceType].Add(Convert.ToDouble(i), mVal, _genericGraphData.AxisLabel(i));
                                        i++;
                                    }
                                    // With 20 values, the secondary series gets x = 19 with the
                                    // last value, labelled "T".
                                    _bars2nd[traceAttributes.TraceType].Add(Convert.ToDouble(i - 1), _bars[traceAttributes.TraceType].YValues.Last, "T");

                                    // If the label at index 18 is "O", index 18 is copied with its
                                    // own value and index 17 gets that value times
                                    // 9.999999682655225e-021; otherwise index 18 gets the last
                                    // value times that factor. Either way, the lowest secondary
                                    // point is a near-zero bar with a blank label.
                                    if (_genericGraphData.AxisLabel(Convert.ToDouble(i - 2)).Equals("O"))
                                    {
                                        _bars2nd[traceAttributes.TraceType].Add(Convert.ToDouble(i - 2), _bars[traceAttributes.TraceType].YValues[i - 2], "O");
                                        _bars2nd[traceAttributes.TraceType].Add(Convert.ToDouble(i - 3), _bars[traceAttributes.TraceType].YValues[i - 2] * 9.999999682655225e-021, " ");
                                    }
                                    else
                                    {
                                        _bars2nd[traceAttributes.TraceType].Add(Convert.ToDouble(i - 2), _bars[traceAttributes.TraceType].YValues[i - 1] * 9.999999682655225e-021, " ");
                                    }
                                    break;
                                }

                            // Values are copied into a list and added through the IList overload,
                            // which stores them as Y values at consecutive index x positions 0, 1,
                            // 2, ….
                            case TraceMode.Line:
                                {
                                    float item;
                                    foreach (var temp in traceVirtAsFloat)
                                    {
                                        item = temp;
                                        valueList.Add(item);
                                    }
                                    _lines[traceAttributes.TraceType].Add((System.Collections.IList)valueList);
                                    break;
                                }
                        }
                        // Zoom reporting is allowed from the first successfully loaded trace
                        // onwards.
                        _zoomedEnable = true;
                    }
                    catch
                    {
                    }
                }
            }

            // The overdrive footer is set after loading, from the data's current state.
            tChart1.Footer.Visible = _genericGraphData.IsOverdriven;
        }

        /// <summary>
        /// Copies the overdrive, axis, trigger, zoom and extrapolation state into the banners, then
        /// repositions them for the current chart size. Exceptions from the data getters are
        /// swallowed; the repositioning still happens, with or without data.
        /// </summary>
        private void SetDecorations()
        {
            if (_genericGraphData != null)
            {
                try
                {
                    Overdriven = _genericGraphData.IsOverdriven;
                    Axis = _genericGraphData.AxisDisplayText + Environment.NewLine + _genericGraphData.TriggerStateAsString;
                    IsZoomed = _genericGraphData.IsZoomed;

                    _annotationExtrapolation.Active = _genericGraphData.ExtrapolationVisible;
                    _annotationExtrapolation.Text = _genericGraphData.ExtrapolationText;
                }
                catch (Exception)
                {
                }
            }
            // With a chart height of 302: footerPos = 302 − 3 = 299, the footers end there, and
            // the header top is 302/50 − 7 = −1, centred horizontally on its own width.
            int footerPos = tChart1.Size.Height - tChart1.Size.Height / 100;
            tChart1.Header.ShapeBounds = new Rectangle((tChart1.Width - tChart1.Header.ShapeBounds.Width) / 2, (tChart1.Size.Height / 50) - 7, tChart1.Header.ShapeBounds.Width, tChart1.Header.ShapeBounds.Height);
            tChart1.Footer.ShapeBounds = new Rectangle(tChart1.Footer.ShapeBounds.X, footerPos - tChart1.Footer.ShapeBounds.Height, tChart1.Footer.ShapeBounds.Width, tChart1.Footer.ShapeBounds.Height);
            tChart1.SubFooter.ShapeBounds = new Rectangle(tChart1.SubFooter.ShapeBounds.X, footerPos - tChart1.SubFooter.ShapeBounds.Height, tChart1.SubFooter.ShapeBounds.Width, tChart1.SubFooter.ShapeBounds.Height);
        }

        /// <summary>
        /// The zoom state is held in the header's visibility, and the overdrive state in the
        /// footer's.
        /// </summary>
        private bool IsZoomed
        {
            get { return tChart1.Header.Visible; }
            set { tChart1.Header.Visible = value; }
        }

        private bool Overdriven
        {
            get { return tChart1.Footer.Visible; }
            set { tChart1.Footer.Visible = value; }
        }

        /// <summary>
        /// Setting the axis text always makes the sub-footer visible, even when the text is empty.
        /// </summary>
        private string Axis
        {
            get { return tChart1.SubFooter.Text; }
            set
            {
                tChart1.SubFooter.Text = value;
                tChart1.SubFooter.Visible = true;
            }
        }

        /// <summary>
        /// Has the data object recompute its x and y scales, then reapplies them. Bar widths follow
        /// because the top-axis span may have changed, and markers, limits and banners are redone
        /// against the new range. Needs data to be set.
        /// </summary>
        public void UpdateDisplayRange()
        {
            IsZoomed = _genericGraphData.IsZoomed;
            _genericGraphData.UpdateXscale();
            _genericGraphData.UpdateYscale();
            SetYScale();
            SetXScale();
            UpdateSizeDependantSettings();
            UpdateMarkerSet();
            SetLimits();
            SetDecorations();
        }

        /// <summary>
        /// The bottom axis shows scaled world values from XscaleStart to XscaleStop; the top axis,
        /// which the series use, gets the same range converted to indices. Line mode converts
        /// Xstart/Xstop, while bar mode converts XscaleStart/XscaleStop and also sets up the
        /// secondary axis.
        /// </summary>
        private void SetXScale()
        {
            customXaxis.Visible = true;

            // For L2More31 instruments, the overdrive also causes changes in Xscale
            // Do not try to use a saved IXscale, because it is not 'live' with respect to changes in the overdrive
            IXscale scaleAxis = _genericGraphData.Xscale;
            string axisText = _genericGraphData.XscaleLegend;

            tChart1.Axes.Bottom.Automatic = false;
            tChart1.Axes.Bottom.AutomaticMaximum = false;
            tChart1.Axes.Bottom.AutomaticMinimum = false;

            tChart1.Axes.Bottom.Maximum = scaleAxis.XscaleStop;
            tChart1.Axes.Bottom.MaximumOffset = 0;
            tChart1.Axes.Bottom.Minimum = scaleAxis.XscaleStart;
            tChart1.Axes.Bottom.MinimumOffset = 0;
            tChart1.Axes.Bottom.Logarithmic = false;
            tChart1.Axes.Top.Automatic = false;
            tChart1.Axes.Top.AutomaticMaximum = false;
            tChart1.Axes.Top.AutomaticMinimum = false;

            if (_genericGraphData.TraceMode == TraceMode.Line)
            {
                // Line mode leaves a small right margin (see
                // SetHorizontalAxesEndPositionForLineGraph) and has no secondary axis.
                SetHorizontalAxesEndPositionForLineGraph();
                tChart1.Axes.Top.Minimum = _genericGraphData.ToIndexValue(scaleAxis.Xstart);
                tChart1.Axes.Top.Maximum = _genericGraphData.ToIndexValue(scaleAxis.Xstop);
                _axisSecondaryX.Visible = false;
            }
            else  // bar chart
            {
                _axisSecondaryX.Automatic = false;
                _boundsBottom2ndMax = _genericGraphData.NumberOfMeasValues - 0.5;
                _boundsBottom2ndMin = _boundsBottom2ndMax - (1 * _genericGraphData.NumberOfSecondaryValues);
                _axisSecondaryX.Maximum = _boundsBottom2ndMax;
                _axisSecondaryX.Minimum = _boundsBottom2ndMin;
                _axisSecondaryX.Visible = true;
                // The primary axes end one percent before the secondary axis begins; with the
                // designer start of 90, they end at 89 until ReScaleX applies the computed sizes.
                tChart1.Axes.Top.EndPosition = _axisSecondaryX.StartPosition - 1;
                tChart1.Axes.Bottom.EndPosition = tChart1.Axes.Top.EndPosition;
                tChart1.Axes.Top.Minimum = _genericGraphData.ToIndexValue(scaleAxis.XscaleStart);
                tChart1.Axes.Top.Maximum = _genericGraphData.ToIndexValue(scaleAxis.XscaleStop);
            }

            tChart1.Axes.Bottom.Labels.ValueFormat = scaleAxis.Format;
            tChart1.Axes.Bottom.Title.Caption = axisText;
            tChart1.Axes.Bottom.Title.Lines[0] = axisText;
            tChart1.Axes.Bottom.Visible = true;

            // Zero turns off paging, so every point is on one page.
            tChart1.Page.MaxPointsPerPage = 0;
            // The scroll limits come from the full XscaleBounds: the bottom pair stays in scaled
            // units, and the top pair is converted to world values and then to indices.
            _boundsBottomMax = _genericGraphData.XscaleBounds.XscaleStop;
            _boundsBottomMin = _genericGraphData.XscaleBounds.XscaleStart;
            _boundsTopMax = _genericGraphData.ToIndexValue(_genericGraphData.XscaleBounds.XworldValue(_boundsBottomMax));
            _boundsTopMin = _genericGraphData.ToIndexValue(_genericGraphData.XscaleBounds.XworldValue(_boundsBottomMin));
        }

        /// <summary>
        /// The series plot against the right axis (result units Ystart..Ystop), which is hidden.
        /// The visible left axis carries display units DisplayStart..DisplayStop, possibly
        /// logarithmic. The hidden custom axis holds the Std series range StdStart..StdStop and
        /// follows the right axis's log setting.
        /// </summary>
        private void SetYScale()
        {
            yScale = _genericGraphData.Yscale;

            tChart1.Panel.MarginLeft = 1;
            customYaxis.Visible = true;

            tChart1.Axes.Left.Automatic = false;
            tChart1.Axes.Left.AutomaticMaximum = false;
            tChart1.Axes.Left.AutomaticMinimum = false;

            tChart1.Axes.Left.Maximum = yScale.DisplayStop;
            tChart1.Axes.Left.MaximumOffset = 0;
            tChart1.Axes.Left.Minimum = yScale.DisplayStart;
            tChart1.Axes.Left.MinimumOffset = 0;

            tChart1.Axes.Left.Logarithmic = yScale.IsLogDisplay;

            tChart1.Axes.Left.Title.Caption = yScale.Title;
            tChart1.Axes.Left.Labels.ValueFormat = yScale.Format;
            // The tick helper is built for the left axis as just configured, so it has to be
            // rebuilt whenever that axis changes.
            _yScaleTicks = new YscaleTicks(tChart1.Graphics3D, tChart1.Axes.Left);

            tChart1.Axes.Right.Automatic = false;
            tChart1.Axes.Right.AutomaticMaximum = false;
            tChart1.Axes.Right.AutomaticMinimum = false;

            tChart1.Axes.Right.Maximum = yScale.Ystop;
            tChart1.Axes.Right.MaximumOffset = 0;
            tChart1.Axes.Right.Minimum = yScale.Ystart;
            tChart1.Axes.Right.MinimumOffset = 0;
            tChart1.Axes.Right.Logarithmic = yScale.IsLogResult;
            tChart1.Axes.Left.Visible = true;

            // customYscale
            _axisSecondaryY.Automatic = false;
            _axisSecondaryY.AutomaticMaximum = false;
            _axisSecondaryY.AutomaticMinimum = false;
            _axisSecondaryY.Maximum = yScale.StdStop;
            _axisSecondaryY.MaximumOffset = 0;
            _axisSecondaryY.Minimum = yScale.StdStart;
            _axisSecondaryY.MinimumOffset = 0;
            _axisSecondaryY.Logarithmic = yScale.IsLogResult;
            _axisSecondaryY.Visible = false;
        }

        private void SetXScaleValueFormat(String aFormat)
        {
            tChart1.Axes.Bottom.Labels.ValueFormat = aFormat;
        }

        /// <summary>
        /// Bar mode only: recomputes widths from the current pixel sizes, repositions the x axes,
        /// and resizes the bars of every trace type that has attributes.
        /// </summary>
        private void UpdateSizeDependantSettings()
        {
            if (_genericGraphData != null)
            {
                if ((_genericGraphData.TraceAttributes != null) && (_genericGraphData.TraceMode == TraceMode.Bar))
                {
                    CalculateBarWidth();
                    ReScaleX();
                    foreach (var aTrace in _genericGraphData.TraceAttributes.Keys)
                    {
                        SetBarWidth(aTrace);
                    }
                }
            }
        }
        /// <summary>
        /// Reapplies colour, width and visibility for every attribute entry in the current trace
        /// mode; does nothing when there is no data or no attribute table.
        /// </summary>
        public void UpdateTraceAttributes()
        {
            if (_genericGraphData != null)
            {
                if (_genericGraphData.TraceAttributes != null)
                {
                    foreach (TraceTypes tr in _genericGraphData.TraceAttributes.Keys)
                    {
                        SetAttributes(_genericGraphData.TraceAttributes[tr], _genericGraphData.TraceMode);
                    }
                }
            }
        }
        #endregion

        #region TChart Events
        /// <summary>
        /// Markers are recomputed for the new axis range; the event is raised only once traces have
        /// been loaded.
        /// </summary>
        private void tChart1_Zoomed(object sender, EventArgs e)
        {
            if (_zoomedEnable)
            {
                _graphicalMarkerA.Update();
                _graphicalMarkerB.Update();
                if (_onMouseZoomed != null)
                {
                    _onMouseZoomed(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Markers are always recomputed; the event is withheld when ClearTraces caused the undo.
        /// </summary>
        private void tChart1_UndoneZoom(object sender, EventArgs e)
        {
            _graphicalMarkerA.Update();
            _graphicalMarkerB.Update();
            if ((_onMouseZoomUndone != null) && !_zoomUndoneByCode)
            {
                _onMouseZoomUndone(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs after TeeChart has moved the axes for a drag and pulls them back into range. Marker
        /// dragging is paused while this runs; the widths topOffset and bottomOffset stay unchanged
        /// through clamping.
        /// </summary>
        private void tChart1_Scroll(object sender, EventArgs e)
        {
            double topOffset;
            double bottomOffset;
            double delta;

            tChart1.AutoRepaint = false;
            GraphicalMarker.MoveEnabled = false;

            topOffset = (tChart1.Axes.Top.Maximum - tChart1.Axes.Top.Minimum);
            bottomOffset = (tChart1.Axes.Bottom.Maximum - tChart1.Axes.Bottom.Minimum);

            // x scale, so that x within bounds
            if (tChart1.Axes.Top.Maximum > _boundsTopMax)
            {
                tChart1.Axes.Top.Maximum = _boundsTopMax;
                tChart1.Axes.Top.Minimum = tChart1.Axes.Top.Maximum - topOffset;
                tChart1.Axes.Bottom.Maximum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(_boundsTopMax));
                tChart1.Axes.Bottom.Minimum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(tChart1.Axes.Top.Minimum));

            }

            // The same clamp on the left edge: the minimum is pinned to _boundsTopMin and the
            // maximum follows by the saved span.
            if (tChart1.Axes.Top.Minimum < _boundsTopMin)
            {
                tChart1.Axes.Top.Minimum = _boundsTopMin;
                tChart1.Axes.Top.Maximum = tChart1.Axes.Top.Minimum + topOffset;
                tChart1.Axes.Bottom.Maximum = _boundsBottomMin + bottomOffset;
                tChart1.Axes.Bottom.Minimum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(_boundsTopMin));
                tChart1.Axes.Bottom.Maximum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(tChart1.Axes.Top.Maximum));
            }

            // Reset on every scroll so that dragging never moves the secondary axis.
            _axisSecondaryX.Minimum = _boundsBottom2ndMin;
            _axisSecondaryX.Maximum = _boundsBottom2ndMax;

            if (tChart1.Axes.Right.Logarithmic)
            {
                // The vertical drag since press becomes a multiplier e^(dy·increment) on the
                // press-time range. For 1..100 over 200 pixels, the increment is ln(100)/200 ≈
                // 0.023, so 100 pixels downwards gives a factor of about 10 and a range of
                // 10..1000.
                double logFactor = Math.Pow(Math.E, ((_mouseCurentY - _mouseDownY) * _logRightAxisIncrement));
                // scale to lower limit
                double minLogFactor = _genericGraphData.YrightLowerLimit / _rightAxisYmin;
                // The factor never drops below YrightLowerLimit / press-time minimum, so the new
                // minimum cannot go under the lower limit.
                if (logFactor < minLogFactor)
                {
                    logFactor = minLogFactor;
                }
                tChart1.Axes.Right.Maximum = _rightAxisYmax * logFactor;
                tChart1.Axes.Right.Minimum = _rightAxisYmin * logFactor;
                _axisSecondaryY.Maximum = _rightAxisSecondaryYmax * logFactor;
                _axisSecondaryY.Minimum = _rightAxisSecondaryYmin * logFactor;


            }
            else
            {
                // In linear mode TeeChart's own shift stands, except below the limit, where the
                // press-time height is kept: a 0..50 range dragged to −5..45 with limit 0 becomes
                // 0..50.
                double minResult = _genericGraphData.YrightLowerLimit;
                // do not scroll below the display limit 
                if (tChart1.Axes.Right.Minimum < minResult)
                {
                    delta = _rightAxisYmax - _rightAxisYmin;
                    tChart1.Axes.Right.Maximum = delta + minResult;
                    tChart1.Axes.Right.Minimum = minResult;
                }
            }

            // The left axis is derived from the right axis through CalculateLeftValue, so the
            // labels stay aligned with the plotted data; markers and ticks then follow.
            tChart1.Axes.Left.Maximum = _genericGraphData.CalculateLeftValue(tChart1.Axes.Right.Maximum);
            tChart1.Axes.Left.Minimum = _genericGraphData.CalculateLeftValue(tChart1.Axes.Right.Minimum);
            _graphicalMarkerA.Update();
            _graphicalMarkerB.Update();
            _yScaleTicks = new YscaleTicks(tChart1.Graphics3D, tChart1.Axes.Left);

            tChart1.AutoRepaint = true;
            tChart1.Refresh();

            _scrolled = true;
        }

        /// <summary>
        /// Snapshots the press position and every vertical range that tChart1_Scroll works from,
        /// and allows marker dragging until the button is released.
        /// </summary>
        private void tChart1_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseDownX = e.X;
            _mouseDownY = e.Y;
            _leftAxisYmax = tChart1.Axes.Left.Maximum;
            _leftAxisYmin = tChart1.Axes.Left.Minimum;
            _rightAxisYmax = tChart1.Axes.Right.Maximum;
            _rightAxisYmin = tChart1.Axes.Right.Minimum;
            _rightAxisSecondaryYmax = _axisSecondaryY.Maximum;
            _rightAxisSecondaryYmin = _axisSecondaryY.Minimum;
            // Screen Y grows downwards, so _graphBottom is larger than _graphTop for a normal
            // axis.
            _graphTop = tChart1.Axes.Right.CalcYPosValue(_rightAxisYmax);
            _graphBottom = tChart1.Axes.Right.CalcYPosValue(_rightAxisYmin);

            if (tChart1.Axes.Right.Logarithmic)
            {
                // Must come after _graphTop and _graphBottom are set, because LogAxisIncrement
                // divides by their difference.
                _logRightAxisIncrement = LogAxisIncrement(_rightAxisYmin, _rightAxisYmax);
            }
            if (tChart1.Axes.Left.Logarithmic)
            {
                _logLeftAxisIncrement = LogAxisIncrement(_leftAxisYmin, _leftAxisYmax);
            }
            GraphicalMarker.MoveEnabled = true;
        }

        /// <summary>
        /// ln(|max/min|) divided by the plot height in pixels: for 1..100 over 200 pixels, about
        /// 0.023 per pixel.
        /// </summary>
        private double LogAxisIncrement(double aYmin, double aYmax)
        {
            return Math.Log(Math.Abs(aYmax / aYmin)) / (_graphBottom - _graphTop);
        }

        private void tChart1_MouseMove(object sender, MouseEventArgs e)
        {
            _mouseCurentX = e.X;
            _mouseCurentY = e.Y;
        }

        /// <summary>
        /// Raises OnChartScrolled once if the drag scrolled, clears the flag, and stops marker
        /// dragging.
        /// </summary>
        private void tChart1_MouseUp(object sender, MouseEventArgs e)
        {
            if (_scrolled)
            {
                if (_onChartScrolled != null)
                {
                    _onChartScrolled(this, new EventArgs());
                }
                _scrolled = false;
            }
            GraphicalMarker.MoveEnabled = false;
        }
        #endregion TChart Events
        #endregion TChart

        #region Markers

        /// <summary>
        /// Couples the two markers as each other's slave only when both are on and track different
        /// traces. A marker is refreshed if it is on or currently visible, so switching one off
        /// hides it through SetMarker.
        /// </summary>
        public void UpdateMarkerSet()
        {
            IMarkerSet markerSet = _genericGraphData.MarkerSet;
            double startX = _genericGraphData.Xscale.Xstart;

            _markerCoupled = (markerSet.A.Trace != markerSet.B.Trace) && markerSet.A.IsOn && markerSet.B.IsOn;

            if (_markerCoupled)
            {
                _graphicalMarkerA.SlaveMarker = _graphicalMarkerB;
                _graphicalMarkerB.SlaveMarker = _graphicalMarkerA;
            }
            else
            {
                _graphicalMarkerA.SlaveMarker = null;
                _graphicalMarkerB.SlaveMarker = null;
            }

            if (markerSet.A.IsOn || _graphicalMarkerA.Visible)
            {
                SetMarker(markerSet.A, startX);
            }
            if (markerSet.B.IsOn || _graphicalMarkerB.Visible)
            {
                SetMarker(markerSet.B, startX);
            }
        }

        /// <summary>
        /// Picks the marker from the first character of the trace marker's name; any name other
        /// than A or B is ignored. In bar mode the marker binds to the primary series below the
        /// first secondary index and to the secondary series from there on; with 20 measured and 3
        /// secondary values, that boundary is index 17.
        /// </summary>
        private void SetMarker(ITraceMarker aTracemarker, double aStartX)
        {
            ITraceMarker tracemarker = aTracemarker;
            _startX = aStartX;

            // identify GraphicalMarker
            GraphicalMarker graphicalMarker;
            switch (aTracemarker.Name[0])
            {
                case 'A':
                    graphicalMarker = _graphicalMarkerA;
                    break;
                case 'B':
                    graphicalMarker = _graphicalMarkerB;
                    break;
                default:
                    graphicalMarker = null;
                    break;
            }

            if (graphicalMarker != null)
            {
                if (_genericGraphData.TraceMode == TraceMode.Line)
                { 
                    graphicalMarker.Series = _lines[aTracemarker.Trace]; 
                }

                // set marker
                if (_genericGraphData.TraceMode == TraceMode.Bar)
                {
                    if (aTracemarker.X < _genericGraphData.ToWorldValue(_genericGraphData.NumberOfMeasValues - _genericGraphData.NumberOfSecondaryValues))
                    {
                        graphicalMarker.Series = _bars[aTracemarker.Trace];
                    }
                    else
                    {
                        graphicalMarker.Series = _bars2nd[aTracemarker.Trace];
                    }
                }

                graphicalMarker.Visible = tracemarker.IsOn;
                // The world X is converted to a top-axis index before it is handed to the marker.
                graphicalMarker.Set(_genericGraphData.ToIndexValue(tracemarker.X),
                                    tracemarker.Y,
                                    tracemarker.State);
            }
        }

        /// <summary>
        /// Reports B's new world position. When coupled, the event is "Δ" with both Y values;
        /// otherwise it is "B" with NaN in place of the second Y. Both branches pass B's value
        /// index.
        /// </summary>
        private void _graphicalMarkerB_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            double x;
            x = _genericGraphData.ToWorldValue(_graphicalMarkerB.X);
            if (_onMarkerMoved != null)
            {
                if (_markerCoupled)
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                            ( "Δ",
                                              x,
                                              _graphicalMarkerA.Y,
                                               _graphicalMarkerB.Y,
                                              _graphicalMarkerB.YvalueIndex));
                }
                else
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                            ( "B",
                                              x,
                                              _graphicalMarkerB.Y,
                                              Double.NaN,
                                              _graphicalMarkerB.YvalueIndex));
                }
            }
        }

        /// <summary>
        /// Mirror of the B handler. In coupled mode it also sends "Δ" with B's value index, so both
        /// handlers report the same index when coupled.
        /// </summary>
        private void _graphicalMarkerA_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            double x;
            x = _genericGraphData.ToWorldValue(_graphicalMarkerA.X);
            if (_onMarkerMoved != null)
            {
                if (_markerCoupled)
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                        (  "Δ",
                                           x,
                                           _graphicalMarkerA.Y,
                                           _graphicalMarkerB.Y,
                                           _graphicalMarkerB.YvalueIndex));
                }
                else
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                            ( "A",
                                              x,
                                              _graphicalMarkerA.Y,
                                              Double.NaN,
                                              _graphicalMarkerA.YvalueIndex));
                }
            }
        }

        /// <summary>
        /// Steps the active marker by whole wheel clicks (delta 120 with a 120 scroll delta is one
        /// index, −240 is two back), clamps it to the data, scrolls the view when the marker leaves
        /// it, and reports the result. Any active name other than "B" is treated as A.
        /// </summary>
        private void GenericGraphControl_MouseWheel(object sender, MouseEventArgs e)
        {
            double newIndex;
            double finalPosition;
            GraphicalMarker graphicalMarker = null;
            TraceTypes trace = TraceTypes.Max;
            // which marker is active?
            if (_genericGraphData.MarkerSet.ActiveMarker != null)
            {
                switch (_genericGraphData.MarkerSet.ActiveMarker.Name)
                {
                    case "A":
                    default:
                        graphicalMarker = _graphicalMarkerA;
                        trace = _genericGraphData.MarkerSet.A.Trace;
                        break;
                    case "B":
                        graphicalMarker = _graphicalMarkerB;
                        trace = _genericGraphData.MarkerSet.B.Trace;
                        break;                  
                }
            }

            // Nothing happens without a visible active marker, a subscriber, and a non-zero delta.
            if ((graphicalMarker != null) && graphicalMarker.Visible && (_onMarkerMoved != null) && (e.Delta != 0))
            {
                double mouseWheelClicks = 1.0 * e.Delta / SystemInformation.MouseWheelScrollDelta;
                newIndex = Math.Round(graphicalMarker.X) + mouseWheelClicks;
                // due to rounding more than once the marker could get a position above the last possible index
                // therefore make sure the index is smaller than last index
                if (_genericGraphData.ToWorldValue(newIndex) > _genericGraphData.XscaleBounds.Xstop)
                {
                    newIndex -= 1;
                }
                // scroll val >= scaled Xstart
                if (graphicalMarker.X < _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstart))
                {
                    newIndex = _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstart);
                }


                // mouse wheel scroll out of visible range
                if ((graphicalMarker.X > _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstop))
                    && (graphicalMarker.X < _genericGraphData.NumberOfMeasValues - _genericGraphData.NumberOfSecondaryValues))
                {
                    newIndex = Math.Truncate(_genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstop));
                }

                if (newIndex < 0)
                {
                    newIndex = 0;
                }


                // move scaled axis scale minimum to new value and fix marker position, if cursor moved past the left border
                if (newIndex < _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstart))
                {
                    double screenSpaceToMove = newIndex - _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstart);
                    tChart1.Axes.Top.Maximum = tChart1.Axes.Top.Maximum + screenSpaceToMove;
                    tChart1.Axes.Top.Minimum = tChart1.Axes.Top.Minimum + screenSpaceToMove;

                    if (newIndex < 0)
                    {
                        newIndex = 0;
                    }


                    tChart1.Axes.Bottom.Maximum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(tChart1.Axes.Top.Maximum));
                    tChart1.Axes.Bottom.Minimum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(tChart1.Axes.Top.Minimum));

                    if (_onChartScrolled != null)
                    {
                        _onChartScrolled(this, new EventArgs());
                    }
                }

                // valueIndex is left of scaled axis 
                if (newIndex < _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstart))
                {
                    newIndex = Math.Truncate(_genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstart)) + 1;
                }

                // move scaled axis scale maximum to new value and fix marker position, if cursor is placed in the secondary horizontal axis (for bar charts only)
                if (newIndex > _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstop))
                {
                    if (newIndex >= Convert.ToDouble(_genericGraphData.NumberOfMeasValues))
                    {
                        newIndex = Convert.ToDouble(_genericGraphData.NumberOfMeasValues - 1);
                    }
                    double screenSpaceToMove = newIndex - _genericGraphData.ToIndexValue(_genericGraphData.Xscale.Xstop);
                    if (newIndex >= Convert.ToDouble(_genericGraphData.NumberOfMeasValues - _genericGraphData.NumberOfSecondaryValues))
                    {
                        screenSpaceToMove -= (newIndex + 1 - Convert.ToDouble((_genericGraphData.NumberOfMeasValues - _genericGraphData.NumberOfSecondaryValues)));
                    }

                    tChart1.Axes.Top.Maximum = tChart1.Axes.Top.Maximum + screenSpaceToMove;
                    tChart1.Axes.Top.Minimum = tChart1.Axes.Top.Minimum + screenSpaceToMove;

                    tChart1.Axes.Bottom.Maximum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(tChart1.Axes.Top.Maximum));
                    tChart1.Axes.Bottom.Minimum = _genericGraphData.Xscale.XscaledValue(_genericGraphData.ToWorldValue(tChart1.Axes.Top.Minimum));

                    if (_onChartScrolled != null)
                    {
                        _onChartScrolled(this, new EventArgs());
                    }
                }

                // The reported position is the world value of the final index; in bar mode the
                // series is again chosen by which side of the secondary boundary the index lies
                // on.
                finalPosition = _genericGraphData.ToWorldValue(newIndex);
                if (_genericGraphData.TraceMode == TraceMode.Bar)
                {
                    if (newIndex < (_genericGraphData.NumberOfMeasValues - _genericGraphData.NumberOfSecondaryValues))
                    {
                        graphicalMarker.Series = _bars[trace];
                    }
                    else
                    {
                        graphicalMarker.Series = _bars2nd[trace];
                    }
                }
                graphicalMarker.Set(newIndex,
                                    graphicalMarker.Y,
                                    MarkerState.LockedToTrace);

                // Coupled markers report "Δ" with both Y values; otherwise the active marker's own
                // name is used with NaN.
                if (_markerCoupled)
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                            ("Δ",
                                             finalPosition,
                                            _graphicalMarkerA.Y,
                                            _graphicalMarkerB.Y,
                                             graphicalMarker.YvalueIndex));
                }
                else
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                            (_genericGraphData.MarkerSet.ActiveMarker.Name,
                                             finalPosition,
                                             graphicalMarker.Y,
                                            Double.NaN,
                                             graphicalMarker.YvalueIndex));
                }
            }
        }

        #endregion Markers
        #region Limits
        /// <summary>
        /// Current limit positions as held by the limit cursors.
        /// </summary>
        public double LowerLimit
        {
            get { return _xLimits.LowerValue; }
        }

        public double UpperLimit
        {
            get { return _xLimits.UpperValue; }
        }

        /// <summary>
        /// Values are pushed only when limits are on; visibility always follows LimitsOn, so
        /// turning limits off keeps the old positions while hiding them.
        /// </summary>
        public void SetLimits()
        {
            if (_genericGraphData.LimitsOn)
            {
                _xLimits.SetLimits(_genericGraphData.LowerLimit, _genericGraphData.UpperLimit, _genericGraphData.LimitWidthMinimum);
            }
            _xLimits.Visible = _genericGraphData.LimitsOn;
        }

        /// <summary>
        /// Forwards the original sender (the limit wrapper, not this control) and arguments
        /// unchanged.
        /// </summary>
        private void _xLimits_Change(object sender, EventArgs e)
        {
            if (_onLimitsChanged != null)
            {
                _onLimitsChanged(sender, e);
            }
        }
        #endregion Limits
        #region Image Save and Copy

        #region Save As PNG
        /// <summary>
        /// Exports the chart as PNG at the control's current pixel size, optionally in grey scale.
        /// </summary>
        public void SaveAsPngFile(string aFilePathAndName, bool aGrayScale)
        {
            var png = tChart1.Export.Image.PNG;
            png.GrayScale = aGrayScale;
            png.Height = Height;
            png.Width = Width;
            png.Save(aFilePathAndName);
        }
        #endregion Save As PNG

        #region Copy As BMP Event to Clipboard
        /// <summary>
        /// Same PNG export settings, without grey scale, placed on the clipboard instead of a file.
        /// </summary>
        public void CopyAsImageToClipBoard()
        {
            var png = tChart1.Export.Image.PNG;
            png.GrayScale = false;
            png.Height = Height;
            png.Width = Width;
            png.CopyToClipboard();
        }

        #endregion Copy As BMP Event to Clipboard
        #endregion Image Save and Copy

        #region Y scale ticks
        // Only the left vertical axis has been provided with minor ticks.
        // The feedback from the user is not clear during mouse wheel scroll, so ticks are placed on both vertical axes.
        private void tChart1_BeforeDrawAxes(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // In line mode the right margin is recomputed before every axis draw, so it follows
            // size changes without a separate call.
            if(_genericGraphData != null)
            {
                if(_genericGraphData.TraceMode == TraceMode.Line)
                {
                    SetHorizontalAxesEndPositionForLineGraph();
                }
            }
            // Minor ticks span from the bottom axis start to the secondary axis end, covering both
            // primary and secondary bar regions.
            if (_yScaleTicks != null)
            {
                _yScaleTicks.DrawMinorTicks(g, tChart1.Chart.Axes.Bottom.IStartPos, _axisSecondaryX.IEndPos);
            }
        }

        /// <summary>
        /// TeeChart Datapoints in a linegraph are specified as indices into the xaxis, so there are no data points between 0 and 1, nor between 'n' and 'n+1'
        /// These empty widths are included in the top axis specification by suffixing '+2' to the top axis 'Max' value.
        /// At the left of the screen, up to position 'Min' on the top axis, this is invisible, but
        /// at the right of the chart, from position 'Max-2' till position 'Max', the graph is clipped and disappears.
        /// To correct for this, extra display space is created by shifting the 'end position' of the x axes.
        /// </summary>
        private void SetHorizontalAxesEndPositionForLineGraph()
        {
            // Example: a 400-pixel span gives 100·400/401.2 ≈ 99.70 percent, and 800 pixels gives
            // ≈ 99.85. Spans under 400 count as 400, so the end position never drops below about
            // 99.70. The span is measured on the bottom axis as currently positioned.
            double minimumOnAxis = tChart1.Axes.Bottom.CalcPosValue(tChart1.Axes.Bottom.Minimum);
            double maximumOnAxis = tChart1.Axes.Bottom.CalcPosValue(tChart1.Axes.Bottom.Maximum);
            double screenWidth = maximumOnAxis - minimumOnAxis;
            if (screenWidth < 400)
            {
                screenWidth = 400;
            }
            double newscreenWidth = (100 * screenWidth) / (screenWidth + 1.2);
            tChart1.Axes.Bottom.EndPosition = newscreenWidth;
            tChart1.Axes.Top.EndPosition = newscreenWidth;
        }
        #endregion Y scale ticks

        #region Custom xScale bars
        /// <summary>
        /// Clips drawing to the rectangle of the series' own horizontal and vertical axes, so
        /// primary bars stay out of the secondary axis area and secondary bars stay out of the
        /// primary area. Every bar series registers this together with the handler below, which
        /// removes the clip.
        /// </summary>
        private void bars_BeforeDrawValues(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            Styles.Series bar = sender as Styles.Series;
            Int32 ihorS = bar.GetHorizAxis.IStartPos;
            Int32 ihorE = bar.GetHorizAxis.IEndPos;
            Int32 iverS = bar.GetVertAxis.IStartPos;
            Int32 iverE = bar.GetVertAxis.IEndPos;
            tChart1.Graphics3D.ClipRectangle(ihorS, iverS, ihorE, iverE);
        }

        private void bars_AfterDrawValues(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            tChart1.Graphics3D.ClearClipRegions();
        }
        #endregion Custom xScale bars

        #region Resize utility
        /// <summary>
        /// Draws once at the new size so axis pixel positions are current, then, if the chart is
        /// visible, repositions banners, reapplies attributes and recomputes bar widths. Markers
        /// are updated after the final refresh.
        /// </summary>
        protected void GenericGraphControl_SizeChanged(Object sender, EventArgs e)
        {
            tChart1.AutoRepaint = false;

            tChart1.Draw();
            
            if (tChart1.Visible)
            {
                SetDecorations();
                UpdateTraceAttributes();
                UpdateSizeDependantSettings();

            }
            tChart1.AutoRepaint = true;
            tChart1.Refresh();
            _graphicalMarkerA.Update();
            _graphicalMarkerB.Update();
        }
        #endregion ResizeUtility

        /// <summary>
        /// A click within a cursor's pixel tolerance reports that marker's model position, with the
        /// click's pixel X in the last argument. A is tested first, so it wins when both are in
        /// reach. Clicks are ignored when both active cursors share one X.
        /// </summary>
        private void tChart1_MouseClick(object sender, MouseEventArgs e)
        {
            if (_cursorA.Active && _cursorB.Active)
            {
                if (_cursorA.XValue == _cursorB.XValue)
                {
                    // do not allow movement of marker (results in dysfunctional control)
                    return;
                }
            }

            // The cursor's value is converted to a pixel position on its own horizontal axis so it
            // can be compared with the click.
            int cursorHorizontalPixelPosition = _cursorA.GetHorizAxis.CalcXPosValue(_cursorA.XValue);
            if (_cursorA.Active && Math.Abs(cursorHorizontalPixelPosition - e.X) <= _cursorA.CursorClickTolerance)
            {
                if (_onMarkerMoved != null)
                {
                    _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                            ("A",
                                            _genericGraphData.MarkerSet.A.X,
                                             _genericGraphData.MarkerSet.A.Y,
                                             double.NaN,
                                             e.X));
                }
            }
            else
            {
                cursorHorizontalPixelPosition = _cursorB.GetHorizAxis.CalcXPosValue(_cursorB.XValue);
                if (_cursorB.Active && Math.Abs(cursorHorizontalPixelPosition - e.X) <= _cursorB.CursorClickTolerance)
                {
                    if (_onMarkerMoved != null)
                    {
                        _onMarkerMoved(this, new GraphicalMarkerChangeEventArgs
                                                ("B",
                                                _genericGraphData.MarkerSet.B.X,
                                                _genericGraphData.MarkerSet.B.Y,
                                                 double.NaN,
                                                 e.X));
                    }
                }
            }
        }

        /// <summary>
        /// Before each draw, the fourth point of the marker decoration series is moved to the
        /// secondary axis's right pixel edge, converted to a value on the series' horizontal axis;
        /// this assumes that point exists.
        /// </summary>
        private void _markerDeco_BeforeDrawValues(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            var s = (Styles.Series)sender;
            s[3].X = s.GetHorizAxis.CalcPosPoint(_axisSecondaryX.IEndPos);
        }
    }
}
