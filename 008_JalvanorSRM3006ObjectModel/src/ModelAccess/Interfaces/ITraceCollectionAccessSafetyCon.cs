using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Access to the traces of a shown SafetyCon dataset.
    /// </summary>
    public interface ITraceCollectionAccessSafetyCon : ITraceCollectionAccess
    {
        /// <summary>
        /// The traces
        /// </summary>
        new ITraceCollectionSafetyCon TraceCollection { get; }

        /// <summary>
        /// The traces as a table, one row per trace index
        /// </summary>
        ITraceCollectionTableSafetyCon TraceCollectionTable { get; }
    }
}
