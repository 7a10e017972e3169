using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// Serial number and calibration date of a part of the measuring set (device, cable, antenna).
    /// </summary>
    public interface IDevicePartInfoAlritra : ITryParsePattern, ICloneable, IEquatable<IDevicePartInfoAlritra>
    {
        string SerialNumber { get; }

        DateTime CalibrationDate { get; }

        /// <summary>
        /// Sets date and serial number; a null serial number is refused.
        /// </summary>
        bool TrySetInfo(DateTime calibrationDate, string serialNumber);
    }
}
