/*
 * Database model variant that adds nothing beyond passing DatabaseType.DbPaste to the DatabaseBase
 * constructor.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class DbPaste : DatabaseBase, IDbPaste
    {
        public DbPaste() : base(DatabaseType.DbPaste)
        {
        }
    }
}
