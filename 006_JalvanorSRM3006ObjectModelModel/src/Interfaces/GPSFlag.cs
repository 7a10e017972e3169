/*
 * GPS data state, none, actual or frozen, where No is 0 and therefore the default value.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum GPSFlag
  {
    No,
    Actual,
    Frozen
  }
}
