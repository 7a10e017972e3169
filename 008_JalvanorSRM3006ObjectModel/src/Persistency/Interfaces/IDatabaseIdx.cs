using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces
{
    /// <summary>
    /// The index of a database: its rows in order, each measurement row (subindex 0) followed by
    /// the rows of its datasets.
    /// </summary>
    public interface IDatabaseIdx
    {
        /// <summary>
        /// The rows of the index in their stored order
        /// </summary>
        IList<IDatabaseIdxRow> DatabaseIdxList { get; }

        /// <summary>
        /// Appends a row at the end of the index
        /// </summary>
        void add(IDatabaseIdxRow aDatabaseIdxRow);
    }
}
