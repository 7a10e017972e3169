using System;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// Part information of the device itself, which also has a firmware version.
    /// </summary>
    public interface IExtendedDevicePartInfo : IDevicePartInfoAlritra
    {
        string FirmwareVersion { get; }

        /// <summary>
        /// Sets date, serial number and firmware version; null texts are refused.
        /// </summary>
        bool TrySetInfo(DateTime calibrationDate, string serialNumber, string firmwareVersion);
    }
}
