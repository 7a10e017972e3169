using System;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericGraph
{
    /// <summary>
    /// Description of GraphicalMarker.
    /// </summary>
    public class GraphicalMarker
    {
        #region fields
        private GraphicalMarker _slaveMarker;                  // Slaving for hSlaveMarker settings
        private CursorTool _cursor;
        private MarkerState _markerState;
        private bool _changedByCode;                           // Context 
        private MarkerDecoration _decoration;
        // The x variable is only changed _after_ the markerset has changed. If state is SpecSetting.PEAK, the x variable
        // is the value of the peak. Use TrueX to get really set marker coordinate. Only needs to be set once, never overwritten.

        private double _myTrueX;

        // The y variable is changed whenever the marker line is dragged. If a peak is found, the y variable is the peak's y value.
        // At any other location, the y variable is the level value at that point of the trace.

        private double _myTrueY;
        public static bool MoveEnabled;
        #endregion fields

        #region ctor
        /// <summary>
        /// Wraps a TeeChart CursorTool and keeps its own X and Y, because the cursor's values may
        /// differ from the position the marker was set to.
        /// </summary>
        public GraphicalMarker(CursorTool aCursor, Points aPoints, string aName)
        {
            _changedByCode = false;
            _slaveMarker = null;
            _cursor = aCursor;
            _myTrueX = -1;
            // Starts at -1 so that YvalueIndex clamps to 0 until a real position is set.
            _cursor.XValue = _myTrueX;                           // init
            _decoration = new MarkerDecoration(_cursor, aPoints, aName);
            _markerState = MarkerState.OnPeak;
            // Every cursor move, including moves made by this class, raises this event;
            // _changedByCode tells the handler which moves came from the user.
            _cursor.Change += _cursor_Change;
        }

        #endregion ctor

        #region properties
        public GraphicalMarker SlaveMarker
        {
            get
            {
                return _slaveMarker;
            }

            set
            {
                _slaveMarker = value;

                // if there is a slave, remove name
                _decoration.NameVisible = value == null;
            }
        }

        public bool Visible
        {
            get
            {
                return _cursor.Active;
            }

            set
            {
                _cursor.Active = value;
                _decoration.Visible = value;
            }
        }

        public double X
        {
            get
            {
                return _myTrueX;
            }

            set
            {
                // Assigning X always switches the marker to Value state, which makes YvalueIndex
                // read the snapped cursor position.
                _myTrueX = value;
                _changedByCode = true;
                _cursor.XValue = value;
                _cursor.Snap = true;
                _markerState = MarkerState.LockedToTrace;
                // If Marker is set to an easy to find location, we still want an exact match of the data seen. So we try to find and use the exact data point
                Y = _cursor.Series.ValuesLists[1][YvalueIndex - Convert.ToInt32(_cursor.Series.ValuesLists[0][0])];
                _decoration.Update();
                _changedByCode = false;
                if (_slaveMarker != null)
                {
                    // The inequality check stops the recursion when two markers are slaved to each
                    // other.
                    if (_slaveMarker.X != X)
                    {
                        _slaveMarker.X = value;
                    }
                }
            }
        }

        public double Y
        {
            get
            {
                return _myTrueY;
            }

            set
            {
                // Saves the caller's flag and restores it afterwards, so a Y assignment made
                // inside X or Set does not clear their flag early.
                bool Context = _changedByCode;
                _changedByCode = true;
                _myTrueY = value;

                // A level above the visible axis is drawn 5 pixels inside the axis start position,
                // so the line stays visible while _myTrueY keeps the real level.
                if (_myTrueY > _cursor.GetVertAxis.Maximum)
                {
                    _cursor.YValue = _cursor.GetVertAxis.CalcPosPoint(_cursor.GetVertAxis.IStartPos - 5);                }
                else
                {
                    _cursor.YValue = _myTrueY;
                }

                _changedByCode = Context;
            }
        }

        /// <summary>
        /// Peak and Interpolated states use the stored X truncated, Value uses the snapped cursor
        /// X; a negative result is clamped to 0.
        /// </summary>
        public int YvalueIndex
        {
            get
            {
                int result = 0;
                switch (_markerState)
                {
                    case MarkerState.OnPeak:
                    case MarkerState.Interpolated:
                        result = Convert.ToInt32 (Math.Truncate(_myTrueX));   // true value
                        break;

                    case MarkerState.LockedToTrace:
                        result = Convert.ToInt32(_cursor.XValue);             // snapped value, if available
                        break;
                }

                if (result < 0)
                {
                    return 0;
                }

                return result;
            }
        }

        public Series Series
        {
            get
            {
                return _cursor.Series;
            }

            set
            {
                _cursor.Series = value;
            }
        }
        #endregion properties

        #region methods
        public void Set (double aX, double aY, MarkerState aMarkerState)
        {
            // Does nothing to the cursor when position, level and state are all unchanged; the
            // visibility style and decoration are still refreshed below.
            if (_myTrueX != aX || _myTrueY != aY || _markerState != aMarkerState)
            {
                _markerState = aMarkerState;
                _myTrueX = aX;                      // we _must_ store the values because of lacks in the CursorTool

                _changedByCode = true;
                if (_markerState != MarkerState.LockedToTrace)
                {
                    // Interpolation must not get snapped
                    _cursor.Snap = false;

                    // Use Y value calculated by SpecSetting
                    Y = aY;
                }
                else
                {
                    // Ordinary marker is snapped into the trace at its lower value 
                    // coordinate (even if there may be a higher value).
                    _cursor.Snap = true;
                    // Truncating keeps the lower of the two neighbouring points, for example 12.7
                    // becomes 12.
                    _myTrueX = Math.Truncate(_myTrueX);

                    // We need our own coordinate conversion because (AFAIK)
                    // Series[].XValues and CursorTool[].XValue have units precision!
                    // This way its possible to cosnstruct artifacts along the x-axis.
                    Y = _cursor.Series.YValues[Convert.ToInt32 (_myTrueX-_cursor.Series.XValues[0])];
                }
                // The cursor is moved after Y so that the Change handler, silenced by
                // _changedByCode, does not overwrite the values just stored.
                _cursor.XValue = _myTrueX;
                _changedByCode = false;
            }

            // Tooltip muss auf unsichtbar gestzt werden, Wichtig: Direkt nach Setzen der Viewing Limits vom Chart!
            if (_cursor.XValue < _cursor.Series.GetHorizAxis.Minimum || _cursor.XValue > _cursor.Series.GetHorizAxis.Maximum)
            {
                _cursor.Style = CursorToolStyles.Horizontal; //Die Marker-Linie wird unsichtbar
            }
            else
            {
                _cursor.Style = CursorToolStyles.Both; //Requierd, because flag could be hidden by a prior call to update
            }

            _decoration.Set();
        }

        public void Update()
        {
            // An inactive cursor gets no position refresh, but its decoration is still updated.
            if (_cursor.Active)
            {
                // Please do _not_ try to optimize this method in any way. We need the write accesses:
                //
                // Y() -- in _state=PEAK the Y depends on the adjacent trace values.
                //        the trace cann change in Chart.horizAxis_Change() and Chart.
                //        vertAxis_Change(). _myValue also is required when storing.
                // _state -- best please double-check this for you own!
                // _cursor.XValue -- forces drawing of the CursorTool at the right position
                       
                Y = _myTrueY;
                _changedByCode = true;
                _cursor.XValue = _myTrueX;
                _changedByCode = false;
            }

            _decoration.Set();
        }
        #endregion methods

        #region eventhandlers
        //---------------------------------------------------------------------
        //  Event Definitions
        //---------------------------------------------------------------------
        public event CursorChangeEventHandler Change;

        //---------------------------------------------------------------------
        //  Event Handling
        //---------------------------------------------------------------------
        private void _cursor_Change(object sender, CursorChangeEventArgs e)
        {
           // Let MarkerViewSpecSetting do some computation
            if (!_changedByCode)
            {
                // Moving a marker by dragging is only accepted while MoveEnabled is set; otherwise
                // the cursor is pushed back to the stored position.
                if (MoveEnabled)
                {
                    // A drag always turns the marker into a Value marker.
                    _markerState = MarkerState.LockedToTrace;
                    X = _cursor.XValue;
                    _decoration.Update();
                    if (Change != null)
                    {
                        Change(this, e);
                    }
                }
                else
                {
                    Update();  // just correct the mess
                }
            }
        }

        #endregion
    }
}
