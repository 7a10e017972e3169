using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions
{
    /// <summary>
    /// How a dataset is shown: display mode, units, zoom and the attributes of its traces. A new
    /// model shows nothing yet (no mode chosen, no traces, an empty range).
    /// </summary>
    [Serializable]
    public class ViewOptionsModel : IViewOptionsModel
    {
        private DisplayMode _dataDisplayMode;
        private DisplayModeOptions _dataDisplayModeOptions;
        private SRMUnit _displayUnitLevel;
        private SRMUnit _resultUnitLevel;
        private readonly IGraphicalZoomModel _graphicalZoom;
        private readonly Dictionary<TraceTypes, ITraceAttributesModel> _traceAttributes;
        private readonly Dictionary<TraceTypes, ITraceAttributesModel> _resultTypeAttributes;
        private readonly Dictionary<SignalTypes, ITraceAttributesModel> _signalAttributes;

        /// <summary>
        /// Constructor of an empty model
        /// </summary>
        public ViewOptionsModel()
            : this(DisplayModeOptions.undef, SRMUnit.dBm, new DisplayRange(0, 0, 0, 0))
        {
        }

        /// <summary>
        /// Constructor of a model without trace attributes
        /// </summary>
        /// <param name="aDataDisplayModeOptions">display modes the dataset offers</param>
        /// <param name="aUnitLevel">unit of the measured levels, also the unit shown</param>
        /// <param name="aFullRange">full range of the data</param>
        public ViewOptionsModel(DisplayModeOptions aDataDisplayModeOptions, SRMUnit aUnitLevel, IDisplayRange aFullRange)
        {
            _dataDisplayMode = DisplayMode.measurementData;
            _dataDisplayModeOptions = aDataDisplayModeOptions;
            _displayUnitLevel = aUnitLevel;
            _resultUnitLevel = aUnitLevel;
            _graphicalZoom = new GraphicalZoomModel(aFullRange);
            _traceAttributes = new Dictionary<TraceTypes, ITraceAttributesModel>();
            _resultTypeAttributes = new Dictionary<TraceTypes, ITraceAttributesModel>();
            _signalAttributes = new Dictionary<SignalTypes, ITraceAttributesModel>();
        }

        /// <summary>
        /// Graph or table
        /// </summary>
        public DisplayMode DataDisplayMode
        {
            get { return _dataDisplayMode; }
            set { _dataDisplayMode = value; }
        }

        /// <summary>
        /// Which display modes the dataset offers
        /// </summary>
        public DisplayModeOptions DataDisplayModeOptions
        {
            get { return _dataDisplayModeOptions; }
            set { _dataDisplayModeOptions = value; }
        }

        /// <summary>
        /// Unit the levels are shown in
        /// </summary>
        public SRMUnit DisplayUnitLevel
        {
            get { return _displayUnitLevel; }
            set { _displayUnitLevel = value; }
        }

        /// <summary>
        /// Unit of the levels as measured
        /// </summary>
        public SRMUnit ResultUnitLevel
        {
            get { return _resultUnitLevel; }
            set { _resultUnitLevel = value; }
        }

        /// <summary>
        /// Zoom of the graph
        /// </summary>
        public IGraphicalZoomModel GraphicalZoom
        {
            get { return _graphicalZoom; }
        }

        /// <summary>
        /// Attributes of each trace
        /// </summary>
        public Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes
        {
            get { return _traceAttributes; }
        }

        /// <summary>
        /// Attributes of each statistic (trace series type)
        /// </summary>
        public Dictionary<TraceTypes, ITraceAttributesModel> ResultTypeAttributes
        {
            get { return _resultTypeAttributes; }
        }

        /// <summary>
        /// Attributes of each signal
        /// </summary>
        public Dictionary<SignalTypes, ITraceAttributesModel> SignalAttributes
        {
            get { return _signalAttributes; }
        }
    }
}
