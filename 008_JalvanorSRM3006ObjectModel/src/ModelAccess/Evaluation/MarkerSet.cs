using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
    /// <summary>
    /// The markers A and B of the shown dataset, their difference and the marker being moved.
    /// Changes of the markers are told by Changed with "MarkerSet." and the part changed.
    /// </summary>
    public class MarkerSet : IMarkerSet
    {
        private readonly IMarkerSetModel _markerSetModel;
        private readonly TraceMarker _a;
        private readonly TraceMarker _b;
        private readonly DeltaMarker _delta;

        /// <summary>
        /// Raised when a marker changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aMarkerSetModel">marker model of the dataset</param>
        public MarkerSet(IMarkerSetModel aMarkerSetModel)
        {
            _markerSetModel = aMarkerSetModel;
            _a = new TraceMarker(aMarkerSetModel.A);
            _a.Changed += OnMarkerChanged;
            _b = new TraceMarker(aMarkerSetModel.B);
            _b.Changed += OnMarkerChanged;
            _delta = new DeltaMarker(aMarkerSetModel.Delta);
        }

        /// <summary>
        /// Marker A
        /// </summary>
        public ITraceMarker A
        {
            get { return _a; }
        }

        /// <summary>
        /// Marker B
        /// </summary>
        public ITraceMarker B
        {
            get { return _b; }
        }

        /// <summary>
        /// Difference of A and B
        /// </summary>
        public IDeltaMarker Delta
        {
            get { return _delta; }
        }

        /// <summary>
        /// The marker being moved
        /// </summary>
        public ITraceMarker ActiveMarker
        {
            get { return _markerSetModel.ActiveMarkerName == _b.Name ? (ITraceMarker)_b : _a; }
            set
            {
                if (value != null && _markerSetModel.ActiveMarkerName != value.Name)
                {
                    _markerSetModel.ActiveMarkerName = value.Name;
                    OnMarkerChanged("ActiveMarker");
                }
            }
        }

        /// <summary>
        /// B follows A
        /// </summary>
        public bool AandBcoupled
        {
            get { return _markerSetModel.AandBcoupled; }
        }

        /// <summary>
        /// Tells of the change of a marker
        /// </summary>
        private void OnMarkerChanged(string aChange)
        {
            Changed?.Invoke("MarkerSet." + aChange);
        }
    }
}
