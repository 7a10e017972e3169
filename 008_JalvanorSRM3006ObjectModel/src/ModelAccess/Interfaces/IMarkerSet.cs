namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The markers A and B of the shown dataset, their difference and the marker being moved.
    /// </summary>
    public interface IMarkerSet
    {
        /// <summary>
        /// Marker A
        /// </summary>
        ITraceMarker A { get; }

        /// <summary>
        /// Marker B
        /// </summary>
        ITraceMarker B { get; }

        /// <summary>
        /// Difference of A and B
        /// </summary>
        IDeltaMarker Delta { get; }

        /// <summary>
        /// The marker being moved
        /// </summary>
        ITraceMarker ActiveMarker { get; set; }

        /// <summary>
        /// B follows A
        /// </summary>
        bool AandBcoupled { get; }
    }
}
