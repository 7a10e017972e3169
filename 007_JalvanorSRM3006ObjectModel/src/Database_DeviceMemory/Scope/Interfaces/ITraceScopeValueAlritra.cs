using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces
{
    /// <summary>
    /// A level of a scope trace.
    /// </summary>
    public interface ITraceScopeValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
    }
}
