using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// An antenna both is a device part and carries a nested part info alongside its polarization.
  /// </summary>
  public interface IAntennaInfo : IDevicePartInfo
  {
    //
    // Zusammenfassung:
    //     Gets the device part info of an antenna
    IDevicePartInfo DevicePartInfo { get; set; }
    //
    // Zusammenfassung:
    //     Gets the polarization of an antenna
    AntennaPolarization Polarization { get; set; }
  }
}
