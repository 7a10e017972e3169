namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A point found by the evaluation (a peak): its index in the trace, its x position and its level.
    /// </summary>
    public interface ItsEVAL_MEAS_POINT
    {
        /// <summary>
        /// Index of the trace value at or before the point
        /// </summary>
        int ulXIndex { get; }

        /// <summary>
        /// Position on the x axis
        /// </summary>
        double rdX { get; }

        /// <summary>
        /// Level at the point
        /// </summary>
        float rfY { get; }
    }
}
