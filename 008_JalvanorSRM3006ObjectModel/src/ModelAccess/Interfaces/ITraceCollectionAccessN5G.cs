using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Access to the traces of a shown N5G dataset.
    /// </summary>
    public interface ITraceCollectionAccessN5G : ITraceCollectionAccess
    {
        /// <summary>
        /// The traces
        /// </summary>
        new ITraceCollectionN5G TraceCollection { get; }

        /// <summary>
        /// The traces as a table, one row per trace index
        /// </summary>
        ITraceCollectionTableN5G TraceCollectionTable { get; }
    }
}
