using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces
{
    /// <summary>
    /// A UMTS trace: the total level, the analog level with its noise flag and one value per code.
    /// </summary>
    public interface ITraceUmtsAlritra : ITraceBaseGeneric<float, ITraceUmtsValueAlritra>
    {
        float Total { get; }

        IValue_NoiseFlag_Pair Analog { get; }
    }
}
