using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The x axis and the unit of the shown dataset.
    /// </summary>
    public interface IDisplayViewFrameInfo
    {
        /// <summary>
        /// Measurement type
        /// </summary>
        MeasurementType Type { get; }

        /// <summary>
        /// First x value
        /// </summary>
        double StartX { get; }

        /// <summary>
        /// Last x value
        /// </summary>
        double StopX { get; }

        /// <summary>
        /// Step between two x values
        /// </summary>
        double DeltaX { get; }

        /// <summary>
        /// Resolution bandwidth
        /// </summary>
        double Rbw { get; }

        /// <summary>
        /// Unit of the values
        /// </summary>
        SRMUnit SelectedUnit { get; }

        /// <summary>
        /// Level below which the peak search finds no peak
        /// </summary>
        float Threshold { get; }
    }
}
