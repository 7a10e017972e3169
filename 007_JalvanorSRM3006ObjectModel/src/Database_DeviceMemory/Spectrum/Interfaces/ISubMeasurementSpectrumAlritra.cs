using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces
{
    /// <summary>
    /// Spectrum sub-measurement: frequency range, RBW, VBW, averaging, y axis and the traces.
    /// </summary>
    public interface ISubMeasurementSpectrumAlritra : ISubMeasurementAlritra, IAveragingMethodAlritra, IYDataAlritra
    {
        ITraceCollectionSpectrumAlritra TraceCollection { get; }

        double FrequencyMin { get; }

        double FrequencyMax { get; }

        /// <summary>
        /// Sets the frequency range; a negative minimum or a maximum below the minimum is refused.
        /// </summary>
        bool TrySetFrequencyRange(double frequencyMin, double frequencyMax);

        double Rbw { get; }

        /// <summary>
        /// Sets the resolution bandwidth; values not greater than 0 are refused.
        /// </summary>
        bool TrySetRbw(double rbw);

        OnOff Vbwmode { get; }

        double Vbw { get; }

        /// <summary>
        /// Sets VBW mode and value; a negative value is refused.
        /// </summary>
        bool TrySetVbw(OnOff mode, double vbw);
    }
}
