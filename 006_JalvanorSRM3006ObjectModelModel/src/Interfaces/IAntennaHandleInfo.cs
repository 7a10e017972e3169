using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// A handle is itself a device part and also exposes a separate part info of its own.
  /// </summary>
  public interface IAntennaHandleInfo : IDevicePartInfo
  {
    //
    // Zusammenfassung:
    //     Gets the device part info of the handle inside an antenna device part
    IDevicePartInfo DevicePartInfo { get; set; }
    //
    // Zusammenfassung:
    //     Gets the on off state of the handle inside an antenna device part
    OnOff Mode { get; set; }
  }
}
