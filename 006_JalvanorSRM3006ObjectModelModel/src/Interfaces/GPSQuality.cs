/*
 * GPS fix quality, plain GPS or differential DGPS, where GPS is 0 and the default.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum GPSQuality
  {
    GPS,
    DGPS
  }
}
