/*
 * Database view for import; like IDatabase, it redeclares DatabaseType from IDatabaseBase, and one
 * property satisfies both.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDbImport : IDatabaseBase
  {
    DatabaseType DatabaseType { get; }
  }
}
