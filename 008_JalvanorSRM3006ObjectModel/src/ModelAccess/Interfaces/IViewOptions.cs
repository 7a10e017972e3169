using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// How the shown dataset is shown: display mode, units, zoom and the attributes of its traces.
    /// </summary>
    public interface IViewOptions
    {
        /// <summary>
        /// Graph or table
        /// </summary>
        DisplayMode DataDisplayMode { get; set; }

        /// <summary>
        /// Which display modes the dataset offers
        /// </summary>
        DisplayModeOptions DataDisplayModeOptions { get; set; }

        /// <summary>
        /// Unit the levels are shown in
        /// </summary>
        SRMUnit DisplayUnitLevel { get; set; }

        /// <summary>
        /// Unit of the levels as measured
        /// </summary>
        SRMUnit ResultUnitLevel { get; set; }

        /// <summary>
        /// Zoom of the graph
        /// </summary>
        IGraphicalZoom GraphicalZoom { get; }

        /// <summary>
        /// Attributes of each trace
        /// </summary>
        Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes { get; }

        /// <summary>
        /// Attributes of each statistic
        /// </summary>
        Dictionary<TraceTypes, ITraceAttributesModel> ResultTypeAttributes { get; }

        /// <summary>
        /// Attributes of each signal
        /// </summary>
        Dictionary<SignalTypes, ITraceAttributesModel> SignalAttributes { get; }

        /// <summary>
        /// Sets all attributes back to their defaults; of the signals only the selected ones stay visible
        /// </summary>
        void TraceAttributesToDefaults(ISignalsSelected aSignalsSelected);

        /// <summary>
        /// Raised when a view option changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
