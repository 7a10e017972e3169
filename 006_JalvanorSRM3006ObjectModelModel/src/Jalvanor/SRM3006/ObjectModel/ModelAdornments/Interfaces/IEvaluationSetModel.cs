namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// The evaluation settings of a dataset: markers, integration, additional result, peak table and post-processing.
    /// </summary>
    public interface IEvaluationSetModel
    {
        /// <summary>
        /// Markers
        /// </summary>
        IMarkerSetModel MarkerSet { get; }

        /// <summary>
        /// Integration
        /// </summary>
        IIntegrationModel Integration { get; }

        /// <summary>
        /// Additional result
        /// </summary>
        IAdditionalResultSetModel AdditionalResultSet { get; set; }

        /// <summary>
        /// Peak table
        /// </summary>
        IPeakTableDescriptorModel PeakTableDescriptor { get; }

        /// <summary>
        /// Post-processing
        /// </summary>
        IPostprocessingDescriptorModel PostprocessingDescriptor { get; }
    }
}
