using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    /// <summary>
    /// The evaluation settings of a dataset: markers, integration, additional result, peak table
    /// and post-processing. A new model has everything off.
    /// </summary>
    [Serializable]
    public class EvaluationSetModel : IEvaluationSetModel
    {
        /// <summary>
        /// Number of peaks the peak table lists at first
        /// </summary>
        private const int DefaultMaxNumberOfPeaks = 10;

        private readonly IMarkerSetModel _markerSet;
        private readonly IIntegrationModel _integration;
        private IAdditionalResultSetModel _additionalResultSet;
        private readonly IPeakTableDescriptorModel _peakTableDescriptor;
        private readonly IPostprocessingDescriptorModel _postprocessingDescriptor;

        /// <summary>
        /// Constructor of a model with everything off, on the Act trace
        /// </summary>
        public EvaluationSetModel()
            : this(new List<TraceTypes>(), 0, 0)
        {
        }

        /// <summary>
        /// Constructor of a model with everything off
        /// </summary>
        /// <param name="aTraceList">trace types of the dataset, the first one used by markers and peak table</param>
        /// <param name="aXmin">first x value (markers and lower end of the integration)</param>
        /// <param name="aXmax">last x value (upper end of the integration)</param>
        public EvaluationSetModel(IList<TraceTypes> aTraceList, double aXmin, double aXmax)
        {
            TraceTypes traceType = aTraceList.Count > 0 ? aTraceList[0] : TraceTypes.Act;
            _markerSet = new MarkerSetModel(aXmin, traceType);
            _integration = new IntegrationModel(false, traceType, aXmin, aXmax);
            _additionalResultSet = new AdditionalResultSetModel(AdditionalResult.Off, false);
            _peakTableDescriptor = new PeakTableDescriptorModel(aTraceList, traceType, DefaultMaxNumberOfPeaks, false, 0);
            _postprocessingDescriptor = new PostprocessingDescriptorModel(false, 1F);
        }

        /// <summary>
        /// Markers
        /// </summary>
        public IMarkerSetModel MarkerSet
        {
            get { return _markerSet; }
        }

        /// <summary>
        /// Integration
        /// </summary>
        public IIntegrationModel Integration
        {
            get { return _integration; }
        }

        /// <summary>
        /// Additional result
        /// </summary>
        public IAdditionalResultSetModel AdditionalResultSet
        {
            get { return _additionalResultSet; }
            set { _additionalResultSet = value; }
        }

        /// <summary>
        /// Peak table
        /// </summary>
        public IPeakTableDescriptorModel PeakTableDescriptor
        {
            get { return _peakTableDescriptor; }
        }

        /// <summary>
        /// Post-processing
        /// </summary>
        public IPostprocessingDescriptorModel PostprocessingDescriptor
        {
            get { return _postprocessingDescriptor; }
        }
    }
}
