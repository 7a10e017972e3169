using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// A condensed safety evaluation trace: one value per service group, plus the total and the
    /// value of all other signals, each with its noise flag.
    /// </summary>
    public interface ITraceSafety_ConAlritra : ITraceBaseGeneric<float, ITraceSafety_ConValueAlritra>
    {
        float TotalValue { get; }

        NoiseFlagsAlritra TotalNoiseFlag { get; }

        float OthersValue { get; }

        NoiseFlagsAlritra OthersNoiseFlag { get; }

        bool TrySetTotalValue(float value, NoiseFlagsAlritra noiseFlag);

        bool TrySetOthersValue(float value, NoiseFlagsAlritra noiseFlag);
    }
}
