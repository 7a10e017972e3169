using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode
{
    /// <summary>
    /// A point found by the evaluation (a peak): its index in the trace, its x position and its
    /// level.
    /// </summary>
    public class tsEVAL_MEAS_POINT : ItsEVAL_MEAS_POINT
    {
        /// <summary>
        /// Index of the trace value at or before the point
        /// </summary>
        public int ulXIndex { get; set; }

        /// <summary>
        /// Position on the x axis
        /// </summary>
        public double rdX { get; set; }

        /// <summary>
        /// Level at the point
        /// </summary>
        public float rfY { get; set; }
    }
}
