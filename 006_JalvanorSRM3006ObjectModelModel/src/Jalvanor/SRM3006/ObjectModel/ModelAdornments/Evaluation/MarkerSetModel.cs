using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    /// <summary>
    /// The markers A and B of a dataset, their difference (B - A) and the marker being moved.
    /// </summary>
    [Serializable]
    public class MarkerSetModel : IMarkerSetModel
    {
        private readonly ITraceMarkerModel _a;
        private readonly ITraceMarkerModel _b;
        private readonly IDeltaMarkerModel _delta;
        private string _activeMarkerName;

        /// <summary>
        /// Constructor: both markers hidden at a position on a trace, A being moved.
        /// </summary>
        /// <param name="aX">position of both markers</param>
        /// <param name="aTraceType">trace both markers are on</param>
        public MarkerSetModel(double aX, TraceTypes aTraceType)
        {
            _a = new TraceMarkerModel(new MarkerModel("A", aX, float.NaN, false), aTraceType);
            _b = new TraceMarkerModel(new MarkerModel("B", aX, float.NaN, false), aTraceType);
            _delta = new DeltaMarkerModel("Delta", _b, _a);
            _activeMarkerName = _a.Name;
        }

        /// <summary>
        /// Marker A
        /// </summary>
        public ITraceMarkerModel A
        {
            get { return _a; }
        }

        /// <summary>
        /// Marker B
        /// </summary>
        public ITraceMarkerModel B
        {
            get { return _b; }
        }

        /// <summary>
        /// Difference B - A
        /// </summary>
        public IDeltaMarkerModel Delta
        {
            get { return _delta; }
        }

        /// <summary>
        /// Name of the marker being moved
        /// </summary>
        public string ActiveMarkerName
        {
            get { return _activeMarkerName; }
            set { _activeMarkerName = value; }
        }

        /// <summary>
        /// A and B are coupled when both are on and stand on different traces.
        /// </summary>
        public bool AandBcoupled
        {
            get { return _a.IsOn && _b.IsOn && _a.Trace != _b.Trace; }
        }
    }
}
