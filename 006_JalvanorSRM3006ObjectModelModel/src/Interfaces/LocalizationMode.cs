/*
 * Outdoor or indoor-sketch localization, where OUTDOOR is 0 and the default.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum LocalizationMode
  {
    OUTDOOR,
    INDOOR_SKETCH
  }
}
