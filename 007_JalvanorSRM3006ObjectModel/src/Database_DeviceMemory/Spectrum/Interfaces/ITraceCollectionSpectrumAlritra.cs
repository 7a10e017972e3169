using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces
{
    /// <summary>
    /// Spectrum traces, with the number of spatial averages and the frequency step of the values.
    /// </summary>
    public interface ITraceCollectionSpectrumAlritra : ITraceCollectionAlritra<ITraceSpectrumAlritra, ITraceSpectrumValueAlritra>
    {
        long NumberSpatialAverages { get; }

        bool TrySetNumberSpatialAverages(long numberSpatialAverages);

        /// <summary>
        /// Frequency step between two values in Hz.
        /// </summary>
        double DeltaFrequency { get; }

        bool TrySetDeltaFrequency(double deltaFrequency);
    }
}
