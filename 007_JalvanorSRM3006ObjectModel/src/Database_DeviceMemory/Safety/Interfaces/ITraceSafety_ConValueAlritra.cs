using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces
{
    /// <summary>
    /// The value of one service group of a condensed safety evaluation trace.
    /// </summary>
    public interface ITraceSafety_ConValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
        NoiseFlagsAlritra NoiseFlag { get; }

        string GroupName { get; }
    }
}
