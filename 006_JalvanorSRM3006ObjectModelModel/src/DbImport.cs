using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The store of the datasets being imported (CSV files, ZIP backup).
    /// </summary>
    [Serializable]
    public class DbImport : DatabaseBase, IDbImport
    {
        /// <summary>
        /// Constructor of an empty import store
        /// </summary>
        public DbImport()
            : base(DatabaseType.DbImport)
        {
        }
    }
}
