using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces
{
    /// <summary>
    /// Scope traces, with the maximum number of values per trace and the trigger state.
    /// </summary>
    public interface ITraceCollectionScopeAlritra : ITraceCollectionAlritra<ITraceScopeAlritra, ITraceScopeValueAlritra>
    {
        int MaxNumberOfValues { get; }

        /// <summary>
        /// Sets the maximum number of values; a negative number is refused.
        /// </summary>
        bool TrySetMaxNumberOfValues(int maxNumberOfValues);

        TriggerStateAlritra Triggerstate { get; set; }
    }
}
