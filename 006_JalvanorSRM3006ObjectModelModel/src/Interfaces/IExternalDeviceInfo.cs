/*
 * Describes an external device part that exposes a nested part info and a settable on/off mode.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IExternalDeviceInfo : IDevicePartInfo
  {
    IDevicePartInfo DevicePartInfo { get; set; }

    OnOff Mode { get; set; }
  }
}
