using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;


namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    #region Marker

    /// <summary>
    /// Marker model for adornments of the aplication
    /// </summary>
    [Serializable]
    public class MarkerModel : IMarkerModel
    {
        #region Private Fields

        /// <summary>
        /// These fields are protected so that TraceMarkerModel can rewrite position, noise flag and
        /// on-state directly without going through the read-only X and Y properties.
        /// </summary>
        protected double _x;
        protected float _y;
        protected bool _noiseFlag;
        protected bool _isOn;

        protected string _name;
        
        #endregion

        #region Object oriented constructor

        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aX">Absolute value on x-axis</param>
        /// <param name="aY">Absolute value on y-axis</param>
        /// <param name="aIsOn"></param>
        public MarkerModel(string aName, double aX, float aY, bool aIsOn)
        {
            _name = aName;
            _x = aX;
            _y = aY;
            // A plain marker always starts without the noise flag. Only TraceMarkerModel exposes
            // and changes it.
            _noiseFlag = false;
            _isOn = aIsOn;
        }

        #endregion

        #region IMarkerModel Members

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Absolute value on x-axis
        /// </summary>
        public virtual double X
        {
            get { return _x; }
        }

        /// <summary>
        /// Absolute value on y-axis
        /// </summary>
        public virtual float Y
        {
            get { return _y; }
        }

        public virtual bool IsOn
        {
            get { return _isOn; }
            set { _isOn = value; }
        }

        #endregion
    }

    #endregion

    #region TraceMarker

    /// <summary>
    /// Markermodel that is connected to a trace 
    /// values of the marker will be fitted to the value of the trace 
    /// </summary>
    [Serializable]
    public class TraceMarkerModel : MarkerModel, ITraceMarkerModel
    {
        #region Private Fields

        private MarkerState _state;

        private TraceTypes _trace;

        #endregion

        #region Object oriented constructor
        
        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aMarker"></param>
        /// <param name="aTrace"></param>
        public TraceMarkerModel(IMarkerModel aMarker, TraceTypes aTrace)
            : base(aMarker.Name, aMarker.X, aMarker.Y, aMarker.IsOn)
        {
            _trace = aTrace;
            _state = MarkerState.LockedToTrace;
        }

        #endregion

        #region ITraceMarkerModel Members

        public override bool IsOn
        {
            get { return _isOn; ; }
            set { _isOn = value; }
        }

        public virtual bool NoiseFlag
        {
            get { return _noiseFlag; }
            set { _noiseFlag = value; }
        }


        public TraceTypes Trace
        {
            get { return _trace; }
            set { _trace = value; }
        }

        public virtual MarkerState State
        {
            get { return _state; }
        }

        public void SetAsPeak(IMarkerModel aMarker, TraceTypes aTraceType, bool aNoiseFlag)
        {
            _isOn = true;
            // Setting a peak always switches the marker on, whatever aMarker.IsOn says. Set, by
            // contrast, takes over the on-state of aMarker.
            _state = MarkerState.OnPeak;
            _trace = aTraceType;
            _x = aMarker.X;
            _y = aMarker.Y;
            _noiseFlag = aNoiseFlag;
        }

        public void Set(IMarkerModel aMarker, TraceTypes aTraceType, bool aNoiseFlag)
        {
            _isOn = aMarker.IsOn;
            _state = MarkerState.LockedToTrace;
            _trace = aTraceType;
            _x = aMarker.X;
            _y = aMarker.Y;
            _noiseFlag = aNoiseFlag;
        }

        /// <summary>
        /// This changes only the position, noise flag and state. The on-state and the trace stay as
        /// they were.
        /// </summary>
        public void SetInterpolated(double aX, float aY, bool aNoiseFlag)
        {
            _state = MarkerState.Interpolated;
            _x = aX;
            _y = aY;
            _noiseFlag = aNoiseFlag;
        }

        #endregion
    }

    #endregion

    #region DeltaMarker

    /// <summary>
    /// Markermodel for delta marker, all values are relative to a reference marker 
    /// ( both are TraceMarkers)
    /// </summary>
    [Serializable]
    public class DeltaMarkerModel : IDeltaMarkerModel
    {
        #region private Fields

        private bool _isOn;

        private string _name;
        private ITraceMarkerModel _refMarker;
        private ITraceMarkerModel _relMarker;

        #endregion

        #region Object oriented constructor

        /// <summary>
        /// Object oriented constructor
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aMarkerRef"></param>
        /// <param name="aMarkerRel"></param>
        public DeltaMarkerModel(string aName, ITraceMarkerModel aMarkerRef, 
            ITraceMarkerModel aMarkerRel)
        {
            _name = aName;
            _refMarker = aMarkerRef;
            _relMarker = aMarkerRel;
            // Both markers must be non-null here. This field only records the state at
            // construction, because IsOn below always recomputes it from the two markers.
            _isOn = _refMarker.IsOn && _relMarker.IsOn;
        }

        #endregion

        #region IDeltaMarkerModel Members


        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Percentage ratio of reference marker to delta marker
        /// </summary>
        public float Ypercent
        {
            // The ratio has no guard for zero, so a relative Y of 0 gives Infinity or NaN. For
            // example, a reference Y of 5 and a relative Y of 20 gives 25.
            get { return 100f * (_refMarker.Y / _relMarker.Y); }
        }


        /// <summary>
        /// Absolute value on x-axis
        /// </summary>
        public double X
        {
            // X and Y are differences, reference minus relative, and are read live on each access.
            // For example, a reference X of 100 and a relative X of 40 gives 60.
            get { return _refMarker.X - _relMarker.X; }
        }

        /// <summary>
        /// Absolute value on y axis
        /// </summary>
        public float Y
        {
            get { return _refMarker.Y - _relMarker.Y; }
        }

        public bool IsOn
        {
            get { return _refMarker.IsOn && _relMarker.IsOn; }
            // Setting true switches both markers on, but setting false leaves any marker that is
            // already on unchanged. So IsOn = false never switches a marker off.
            set { _refMarker.IsOn = (_refMarker.IsOn) ? true : value;
                  _relMarker.IsOn = (_relMarker.IsOn) ? true : value;
            }
        }

        public bool NoiseFlag
        {
            get { return _refMarker.NoiseFlag || _relMarker.NoiseFlag; }
            // The flag is derived from both markers, so any assigned value is ignored.
            set { }
        }


        #endregion
    }

    #endregion

}
