using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces
{
    /// <summary>
    /// A scope trace: one level per time step.
    /// </summary>
    public interface ITraceScopeAlritra : ITraceBaseGeneric<float, ITraceScopeValueAlritra>
    {
    }
}
