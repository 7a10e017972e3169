using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.ViewOptions
{
    /// <summary>
    /// How the shown dataset is shown: display mode, units, zoom and the attributes of its traces.
    /// Every change is written to the view options model and told by Changed with
    /// "ViewOptions." and the name of the part ("DataDisplayMode", "Unit", "Zoom",
    /// "Trace.Visible", "Trace.Color", "Trace.LineWidth", "Trace.Defaults").
    /// </summary>
    public class ViewOptions : IViewOptions
    {
        private const string Prefix = "ViewOptions.";

        private readonly IViewOptionsModel _viewOptionsModel;
        private readonly GraphicalZoom _graphicalZoom;
        private readonly TraceAttributesCollection _traceAttributes;
        private readonly TraceAttributesCollection _resultTypeAttributes;
        private readonly SignalAttributesCollection _signalAttributes;

        /// <summary>
        /// Raised when a view option changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aViewOptionsModel">view options model of the dataset</param>
        public ViewOptions(IViewOptionsModel aViewOptionsModel)
        {
            _viewOptionsModel = aViewOptionsModel;
            _graphicalZoom = new GraphicalZoom(aViewOptionsModel.GraphicalZoom);
            _graphicalZoom.Changed += OnPartChanged;
            _traceAttributes = new TraceAttributesCollection(aViewOptionsModel.TraceAttributes);
            _resultTypeAttributes = new TraceAttributesCollection(aViewOptionsModel.ResultTypeAttributes);
            _signalAttributes = new SignalAttributesCollection(aViewOptionsModel.SignalAttributes);
            foreach (ITraceAttributesModel traceAttributes in _traceAttributes.Values)
            {
                ((ITraceAttributes)traceAttributes).Changed += OnPartChanged;
            }

            foreach (ITraceAttributesModel traceAttributes in _resultTypeAttributes.Values)
            {
                ((ITraceAttributes)traceAttributes).Changed += OnPartChanged;
            }

            foreach (ITraceAttributesModel traceAttributes in _signalAttributes.Values)
            {
                ((ITraceAttributes)traceAttributes).Changed += OnPartChanged;
            }
        }

        /// <summary>
        /// Graph or table
        /// </summary>
        public DisplayMode DataDisplayMode
        {
            get { return _viewOptionsModel.DataDisplayMode; }
            set
            {
                if (_viewOptionsModel.DataDisplayMode != value)
                {
                    _viewOptionsModel.DataDisplayMode = value;
                    OnPartChanged("DataDisplayMode");
                }
            }
        }

        /// <summary>
        /// Which display modes the dataset offers
        /// </summary>
        public DisplayModeOptions DataDisplayModeOptions
        {
            get { return _viewOptionsModel.DataDisplayModeOptions; }
            set { _viewOptionsModel.DataDisplayModeOptions = value; }
        }

        /// <summary>
        /// Unit the levels are shown in
        /// </summary>
        public SRMUnit DisplayUnitLevel
        {
            get { return _viewOptionsModel.DisplayUnitLevel; }
            set
            {
                if (_viewOptionsModel.DisplayUnitLevel != value)
                {
                    _viewOptionsModel.DisplayUnitLevel = value;
                    OnPartChanged("Unit");
                }
            }
        }

        /// <summary>
        /// Unit of the levels as measured
        /// </summary>
        public SRMUnit ResultUnitLevel
        {
            get { return _viewOptionsModel.ResultUnitLevel; }
            set
            {
                if (_viewOptionsModel.ResultUnitLevel != value)
                {
                    _viewOptionsModel.ResultUnitLevel = value;
                    OnPartChanged("Unit");
                }
            }
        }

        /// <summary>
        /// Zoom of the graph
        /// </summary>
        public IGraphicalZoom GraphicalZoom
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
        /// Attributes of each statistic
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

        /// <summary>
        /// Sets all attributes back to their defaults; of the signals only the selected ones stay
        /// visible.
        /// </summary>
        public void TraceAttributesToDefaults(ISignalsSelected aSignalsSelected)
        {
            foreach (ITraceAttributesModel traceAttributes in _traceAttributes.Values)
            {
                traceAttributes.SetToDefaults();
            }

            foreach (ITraceAttributesModel traceAttributes in _resultTypeAttributes.Values)
            {
                traceAttributes.SetToDefaults();
            }

            foreach (KeyValuePair<SignalTypes, ITraceAttributesModel> signalAttributes in _signalAttributes)
            {
                signalAttributes.Value.SetToDefaults();
                signalAttributes.Value.Visible = aSignalsSelected.Contains(signalAttributes.Key);
            }

            OnPartChanged("Trace.Defaults");
        }

        /// <summary>
        /// Tells of the change of a part
        /// </summary>
        private void OnPartChanged(string aChange)
        {
            Changed?.Invoke(Prefix + aChange);
        }
    }
}
