/*
 * GPS fix kind; the underscore lets 3D and 2D be legal identifiers, and _3D is 0, the default.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum GPSFixData
  {
    _3D,
    _2D
  }
}
