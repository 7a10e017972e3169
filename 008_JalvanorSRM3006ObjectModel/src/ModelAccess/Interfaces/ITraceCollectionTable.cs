using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The traces of a dataset as a table: row i holds the values at index i of all traces.
    /// </summary>
    public interface ITraceCollectionTable<T> : IEnumerable<T>
    {
        /// <summary>
        /// The row at an index
        /// </summary>
        T this[int aRowIndex] { get; set; }

        /// <summary>
        /// Number of rows (values per trace)
        /// </summary>
        int Count { get; }
    }
}
