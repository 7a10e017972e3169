/*
 * Keeps a TeeChart Points series drawn along a CursorTool so the cursor gets visible decorations:
 * a label and cross lines for the Both style, or a single line for the Horizontal style. Set
 * clears and rebuilds the points in a fixed order, and Update then moves those same points by
 * index. Set must therefore run first, and again after the style changes. Both methods widen the
 * horizontal extremes when the axis is shortened or shifted. The constructor, Set and Update
 * swallow every exception in empty catch blocks.
 */
using System;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;



namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
    /// <summary>
    /// Handle the decorations (moving points or lines etc) that follow a tool (a marker).
    /// </summary>
    internal class MarkerDecoration
    {
        #region Private fields
        // settings
        CursorTool _marker=null;
        /// <summary>
        /// Series that is filled and moved here; Update relies on the point order Set gives it.
        /// </summary>
        Points _pointSet = null;
        string _name="";
        /// <summary>
        /// Chooses the label of the first point in the Both style: the marker name or "Δ".
        /// </summary>
        bool _nameVisible=false;
       #endregion

        #region Construction
        /// <summary>
        /// The series stays hidden until Set finds the marker active.
        /// </summary>
        public MarkerDecoration(CursorTool aMarker, Points aPointSet,string aName)
        {
            try
            {
                _marker = aMarker;
                _pointSet = aPointSet;
                _name = aName;
                _pointSet.Visible = false;

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Rebuilds the series only while the marker is active; any style other than Both or
        /// Horizontal leaves it empty.
        /// </summary>
        public void Set()
        {
            try
            {
                if (_marker.Active)
                {

                    // plot extremes
                    double _xMinimum=_marker.GetHorizAxis.Minimum;
                    double _xMaximum = _marker.GetHorizAxis.Maximum;

                    // assign axis
                    _pointSet.CustomVertAxis=_marker.GetVertAxis;

                    // fill the points
                    _pointSet.Clear();
                    switch (_marker.Style)
                    {
                        // Adds five points in this order: label at the top of the vertical axis,
                        // left end, bottom, right end, then the crossing point at the cursor.
                        case CursorToolStyles.Both:

                            if(_nameVisible)
                            {
                                // first point for the marker name
                                _pointSet.Add(_marker.XValue, _marker.GetVertAxis.Maximum,_name);
                            }
                            else
                            {
                                // When the name is hidden, the top point is labelled "Δ".
                                _pointSet.Add(_marker.XValue, _marker.GetVertAxis.Maximum, "Δ");
                            }
                            // start of the plot line
                            _pointSet.CustomHorizAxis = _marker.Series.GetHorizAxis;
                            // if the horizontal axis is shortened then
                            if (_marker.GetHorizAxis.EndPosition != 100)
                            {
                                int _index = _marker.GetHorizAxis.CalcXPosValue(_xMinimum);
                                int _indexEnd = _marker.GetHorizAxis.CalcXPosValue(_xMaximum);
                                int _length = _indexEnd - _index;
                                // Stretches the pixel span to what it would be at EndPosition 100.
                                // For example, pixels 100 to 300 with EndPosition 50 give a length
                                // of 200, and 100*199.5/50 + 0.5 = 399.5, which rounds to 400. The
                                // end pixel becomes 500, and that pixel is converted back to the
                                // new right extreme.
                                _indexEnd = _index + (int)Math.Round(0.5 + 100.0 * (_length - 0.5) / _marker.GetHorizAxis.EndPosition);
                                _xMaximum = _marker.GetHorizAxis.CalcPosPoint(_indexEnd);

                            }

                            // if the horizontal axis is shifted from 0 (Pan and zoom)
                            if (_marker.GetHorizAxis.StartPosition != 0)
                            {
                                // The pixel of the top axis minimum, read back through the
                                // marker's horizontal axis, becomes the left extreme.
                                int _index = _marker.Chart.Axes.Top.CalcXPosValue(_marker.Chart.Axes.Top.Minimum);
                                _xMinimum = _marker.GetHorizAxis.CalcPosPoint(_index);
                            }
                            // fill the actual points
                            _pointSet.Add(_xMinimum, _marker.YValue);
                            _pointSet.Add(_marker.XValue, _marker.GetVertAxis.Minimum);
                            _pointSet.Add(_xMaximum, _marker.YValue);
                            _pointSet.Add(_marker.XValue, _marker.YValue);

                            break;

                        // Two points at the cursor Y span the axis; the first carries a blank
                        // label.
                        case CursorToolStyles.Horizontal:
                            _pointSet.Add(_xMinimum, _marker.YValue, " ");
                            _pointSet.Add(_xMaximum, _marker.YValue);
                            break;
                        default:
                            break;
                    }
                    // Update recomputes the same extremes and rewrites the points that were just
                    // added.
                    Update();
                    _pointSet.CheckDataSource();

                }
                // Runs for inactive markers too, so the series is hidden whenever the marker is
                // off.
                _pointSet.Visible = _marker.Active;
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Update the points
        /// </summary>
        public void Update()
        {
            // Moves the existing points in place without clearing them, so the indices below must
            // match what Set added.
            try
            {
                // plot extremes
                double _xMinimum = _marker.GetHorizAxis.Minimum;
                double _xMaximum = _marker.GetHorizAxis.Maximum;

                // check if the plot is shortened or moved
                if (_marker.GetHorizAxis.EndPosition != 100)
                {
                    int _index = _marker.GetHorizAxis.CalcXPosValue(_xMinimum);
                    int _indexEnd = _marker.GetHorizAxis.CalcXPosValue(_xMaximum);
                    int _length = _indexEnd - _index;
                    _indexEnd = _index + (int)Math.Round(0.5 + 100.0 * (_length - 0.5) / _marker.GetHorizAxis.EndPosition);
                    _xMaximum = _marker.GetHorizAxis.CalcPosPoint(_indexEnd);

                }

                // if the horizontal axis is shifted from 0 (Pan and zoom)
                if (_marker.GetHorizAxis.StartPosition != 0)
                {
                    int _index = _marker.Chart.Axes.Top.CalcXPosValue(_marker.Chart.Axes.Top.Minimum);
                    _xMinimum = _marker.GetHorizAxis.CalcPosPoint(_index);
                }

                // redefine the points
                if (_marker.Style == CursorToolStyles.Both)
                {
                    _pointSet[0].X = _marker.XValue;
                    _pointSet[0].Y = _marker.GetVertAxis.Maximum;
                    _pointSet[1].X = _xMinimum;
                    _pointSet[1].Y = _marker.YValue;
                    _pointSet[2].X = _marker.XValue;
                    _pointSet[2].Y = _marker.GetVertAxis.Minimum;
                    _pointSet[3].X = _xMaximum;
                    _pointSet[3].Y = _marker.YValue;
                    _pointSet[4].X = _marker.XValue;
                    _pointSet[4].Y = _marker.YValue;
                }
                else
                {
                    // Any non-Both style is handled here as the two-point horizontal line.
                    _pointSet[0].X = _xMinimum;
                    _pointSet[0].Y = _marker.YValue;
                    _pointSet[1].X = _xMaximum;
                    _pointSet[1].Y = _marker.YValue;

                }
                _pointSet.CheckDataSource();

            }
            catch (Exception)
            {
            }
        }
        #endregion


        #region Public properties
        /// <summary>
        /// Visibility is stored only on the series, so Set overwrites it with the marker state on
        /// its next call.
        /// </summary>
        public bool Visible { get { return _pointSet.Visible; } set { _pointSet.Visible = value; } }
        public bool NameVisible { get { return _nameVisible; } set { _nameVisible = value; } } 
 
        #endregion

    }
}
