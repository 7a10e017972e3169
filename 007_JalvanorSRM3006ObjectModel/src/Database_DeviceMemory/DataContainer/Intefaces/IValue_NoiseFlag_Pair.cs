using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// A level with its noise flag.
    /// </summary>
    public interface IValue_NoiseFlag_Pair
    {
        float Value { get; }

        NoiseFlagsAlritra Flag { get; }
    }
}
