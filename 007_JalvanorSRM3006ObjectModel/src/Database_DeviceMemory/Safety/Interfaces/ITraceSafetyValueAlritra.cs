using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// The value of one service of a safety evaluation trace, with the service's name, frequency
    /// range and RBW.
    /// </summary>
    public interface ITraceSafetyValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
        NoiseFlagsAlritra NoiseFlag { get; }

        string ServiceName { get; }

        double FrequencyMinimum { get; }

        double FrequencyMaximum { get; }

        double Rbw { get; }
    }
}
