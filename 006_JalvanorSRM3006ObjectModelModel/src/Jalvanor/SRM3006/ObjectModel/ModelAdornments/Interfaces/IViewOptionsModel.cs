using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// How a dataset is shown: display mode, units, zoom and the attributes of its traces.
    /// </summary>
    public interface IViewOptionsModel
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
        IGraphicalZoomModel GraphicalZoom { get; }

        /// <summary>
        /// Attributes of each trace
        /// </summary>
        Dictionary<TraceTypes, ITraceAttributesModel> TraceAttributes { get; }

        /// <summary>
        /// Attributes of each statistic (trace series type)
        /// </summary>
        Dictionary<TraceTypes, ITraceAttributesModel> ResultTypeAttributes { get; }

        /// <summary>
        /// Attributes of each signal
        /// </summary>
        Dictionary<SignalTypes, ITraceAttributesModel> SignalAttributes { get; }
    }
}
