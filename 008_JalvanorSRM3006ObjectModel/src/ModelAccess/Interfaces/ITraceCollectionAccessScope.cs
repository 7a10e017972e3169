using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Access to the traces of a shown Scope dataset.
    /// </summary>
    public interface ITraceCollectionAccessScope : ITraceCollectionAccess
    {
        /// <summary>
        /// The traces
        /// </summary>
        new ITraceCollectionScope TraceCollection { get; }

        /// <summary>
        /// The traces as a table, one row per trace index
        /// </summary>
        ITraceCollectionTableScope TraceCollectionTable { get; }
    }
}
