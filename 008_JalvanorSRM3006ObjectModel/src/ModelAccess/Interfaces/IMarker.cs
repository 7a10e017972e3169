namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A marker of the shown dataset.
    /// </summary>
    public interface IMarker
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
