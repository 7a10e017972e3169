namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Difference of the markers A and B of the shown dataset.
    /// </summary>
    public interface IDeltaMarker
    {
        /// <summary>
        /// Name of the delta marker
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Value of A in percent of B
        /// </summary>
        float Ypercent { get; }

        /// <summary>
        /// Distance on the x axis
        /// </summary>
        double X { get; }

        /// <summary>
        /// Difference of the values
        /// </summary>
        float Y { get; }

        /// <summary>
        /// Both markers are shown
        /// </summary>
        bool IsOn { get; set; }
    }
}
