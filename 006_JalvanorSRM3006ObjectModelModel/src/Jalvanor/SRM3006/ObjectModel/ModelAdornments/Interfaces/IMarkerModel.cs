namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// A marker: a named position (x, y) in the graph of a dataset, shown or hidden.
    /// </summary>
    public interface IMarkerModel
    {
        /// <summary>
        /// Name of the marker
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Position on the x axis
        /// </summary>
        double X { get; }

        /// <summary>
        /// Value at the position
        /// </summary>
        float Y { get; }

        /// <summary>
        /// The marker is shown
        /// </summary>
        bool IsOn { get; set; }
    }
}
