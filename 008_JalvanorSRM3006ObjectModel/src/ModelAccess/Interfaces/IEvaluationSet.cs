using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The evaluation of the shown dataset: markers, integration, additional result, peak table and post-processing.
    /// </summary>
    public interface IEvaluationSet
    {
        /// <summary>
        /// Markers
        /// </summary>
        IMarkerSet MarkerSet { get; }

        /// <summary>
        /// Integration
        /// </summary>
        IIntegration Integration { get; }

        /// <summary>
        /// Additional result
        /// </summary>
        IAdditionalResultSet AdditionalResultSet { get; }

        /// <summary>
        /// Peak table
        /// </summary>
        IPeakTableDescriptorModel PeakTableDescriptor { get; }

        /// <summary>
        /// Post-processing
        /// </summary>
        IPostprocessingDescriptor PostprocessingDescriptor { get; }

        /// <summary>
        /// Raised when an evaluation setting changed
        /// </summary>
        event ModelChangeHandler Changed;
    }
}
