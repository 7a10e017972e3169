using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// What the frame of the shown measurement tells before its data are read.
    /// </summary>
    public interface IDisplayViewFrameInfoOverview
    {
        /// <summary>
        /// Measurement type
        /// </summary>
        MeasurementType Type { get; }
    }
}
