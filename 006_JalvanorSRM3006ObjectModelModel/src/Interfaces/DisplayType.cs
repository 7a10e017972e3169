/*
 * Five display types with implicit codes starting at 0, so reordering members changes their
 * integer values.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum DisplayType
  {
    Table,
    Bargraph,
    Value,
    Scan,
    External
  }
}
