using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces
{
    /// <summary>
    /// UMTS sub-measurement: center frequency, averaging, noise suppression, y axis, display,
    /// power correction and the traces.
    /// </summary>
    public interface ISubMeasurementUmtsAlritra : ISubMeasurementAlritra, IAveragingMethodAlritra, INoiseCapData, IYDataAlritra, IPowerCorrection
    {
        ITraceCollectionUmtsAlritra TraceCollection { get; }

        double FrequencyCenter { get; }

        bool TrySetFrequencyCenter(double fcent);

        DisplayType Display { get; set; }

        /// <summary>
        /// Sets the power correction factor and whether it is applied.
        /// </summary>
        bool TrySetCorrectionFactor(float correctionFactor, bool isCorrectionOn);
    }
}
