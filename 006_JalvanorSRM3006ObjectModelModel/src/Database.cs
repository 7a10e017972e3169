/*
 * Concrete database model whose only behavior is passing DatabaseType.Database to the shared
 * DatabaseBase constructor.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class Database : DatabaseBase, IDatabase
    {
        public Database() : base(DatabaseType.Database)
        {
        }
    }
}
