/*
 * Redeclares DatabaseType from IDatabaseBase without new, so one public property on an implementer
 * satisfies both.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDatabase : IDatabaseBase
  {
    DatabaseType DatabaseType { get; }
  }
}
