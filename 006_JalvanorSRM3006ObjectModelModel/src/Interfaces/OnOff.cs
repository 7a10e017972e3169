/*
 * Two-state switch where On is 0, so a default OnOff value reads as On.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public enum OnOff
  {
    On,
    Off
  }
}
