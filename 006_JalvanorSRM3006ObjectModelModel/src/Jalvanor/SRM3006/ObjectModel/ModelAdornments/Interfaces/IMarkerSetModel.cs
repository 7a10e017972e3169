namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// The markers A and B of a dataset, their difference and the marker being moved.
    /// </summary>
    public interface IMarkerSetModel
    {
        /// <summary>
        /// Marker A
        /// </summary>
        ITraceMarkerModel A { get; }

        /// <summary>
        /// Marker B
        /// </summary>
        ITraceMarkerModel B { get; }

        /// <summary>
        /// Difference of A and B
        /// </summary>
        IDeltaMarkerModel Delta { get; }

        /// <summary>
        /// Name of the marker being moved
        /// </summary>
        string ActiveMarkerName { get; set; }

        /// <summary>
        /// B follows A
        /// </summary>
        bool AandBcoupled { get; }
    }
}
