using System;
using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Persistency
{
    /// <summary>
    /// The index of a database, as stored in its index file: the version of the format and the
    /// rows in order, each measurement row (subindex 0) followed by the rows of its datasets.
    /// </summary>
    [Serializable]
    public class DatabaseIdx : IDatabaseIdx
    {
        #region fields

        /// <summary>
        /// Version of the index format; it is stored with the rows.
        /// </summary>
        private readonly IVersionId _versionId;
        private readonly List<IDatabaseIdxRow> _databaseIdxList;

        #endregion fields

        #region constructors

        /// <summary>
        /// Empty index
        /// </summary>
        /// <param name="aVersionId">version of the index format</param>
        public DatabaseIdx(IVersionId aVersionId)
        {
            _versionId = aVersionId;
            _databaseIdxList = new List<IDatabaseIdxRow>();
        }

        #endregion constructors

        #region properties

        public IList<IDatabaseIdxRow> DatabaseIdxList
        {
            get { return _databaseIdxList; }
        }

        #endregion properties

        #region functions

        public void add(IDatabaseIdxRow aDatabaseIdxRow)
        {
            _databaseIdxList.Add(aDatabaseIdxRow);
        }

        #endregion functions
    }
}
