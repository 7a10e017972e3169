using Jalvanor.SRM3006.ObjectModel.ModelAccess.Descriptors;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
    /// <summary>
    /// The evaluation of the shown dataset: markers, integration, additional result, peak table
    /// and post-processing. Every change is written to the evaluation model and told by Changed
    /// with the part changed, the markers' as "EvaluationSet.MarkerSet..." (as the graph reads them).
    /// </summary>
    public class EvaluationSet : IEvaluationSet
    {
        private const string Prefix = "EvaluationSet.";

        private readonly MarkerSet _markerSet;
        private readonly Integration _integration;
        private readonly AdditionalResultSet _additionalResultSet;
        private readonly PeakTableDescriptor _peakTableDescriptor;
        private readonly PostprocessingDescriptor _postprocessingDescriptor;

        /// <summary>
        /// Raised when an evaluation setting changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aEvaluationSetModel">evaluation model of the dataset</param>
        public EvaluationSet(IEvaluationSetModel aEvaluationSetModel)
        {
            _markerSet = new MarkerSet(aEvaluationSetModel.MarkerSet);
            _markerSet.Changed += OnPartChanged;
            _integration = new Integration(aEvaluationSetModel.Integration);
            _integration.Changed += OnChanged;
            _additionalResultSet = new AdditionalResultSet(aEvaluationSetModel);
            _additionalResultSet.Changed += OnChanged;
            _peakTableDescriptor = new PeakTableDescriptor(aEvaluationSetModel.PeakTableDescriptor);
            _peakTableDescriptor.Changed += OnChanged;
            _postprocessingDescriptor = new PostprocessingDescriptor(aEvaluationSetModel.PostprocessingDescriptor);
            _postprocessingDescriptor.Changed += OnChanged;
        }

        /// <summary>
        /// Markers
        /// </summary>
        public IMarkerSet MarkerSet
        {
            get { return _markerSet; }
        }

        /// <summary>
        /// Integration
        /// </summary>
        public IIntegration Integration
        {
            get { return _integration; }
        }

        /// <summary>
        /// Additional result
        /// </summary>
        public IAdditionalResultSet AdditionalResultSet
        {
            get { return _additionalResultSet; }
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
        public IPostprocessingDescriptor PostprocessingDescriptor
        {
            get { return _postprocessingDescriptor; }
        }

        /// <summary>
        /// Tells of the change of a part
        /// </summary>
        private void OnPartChanged(string aChange)
        {
            Changed?.Invoke(Prefix + aChange);
        }

        private void OnChanged(string aChange)
        {
            Changed?.Invoke(aChange);
        }
    }
}
