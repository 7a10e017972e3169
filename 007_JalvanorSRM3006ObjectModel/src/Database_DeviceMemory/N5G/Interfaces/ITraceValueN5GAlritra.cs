using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces
{
    /// <summary>
    /// A level of a 5G NR trace.
    /// </summary>
    public interface ITraceValueN5GAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
    }
}
