using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces
{
    /// <summary>
    /// A level of an LTE trace.
    /// </summary>
    public interface ITraceLteValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
    }
}
