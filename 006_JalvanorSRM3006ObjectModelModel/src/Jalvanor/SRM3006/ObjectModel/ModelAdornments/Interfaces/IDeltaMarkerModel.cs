namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Difference between a reference and a relative marker.
    /// </summary>
    public interface IDeltaMarkerModel
    {
        /// <summary>
        /// Name of the delta marker
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Reference value in percent of the relative value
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
