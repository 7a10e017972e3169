using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The measuring device of a dataset: name, serial number, calibration date and firmware
    /// version. Two device infos are equal when all four are equal.
    /// </summary>
    [Serializable]
    public class DeviceInfo : DevicePartInfo, IDeviceInfo
    {
        #region fields

        private readonly string _firmwareVersion;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aName">name of the device</param>
        /// <param name="aSerialNumber">serial number</param>
        /// <param name="aCalibrationDate">calibration date</param>
        /// <param name="aFirmwareVersion">firmware version</param>
        public DeviceInfo(string aName, string aSerialNumber, DateTime aCalibrationDate, string aFirmwareVersion)
            : base(aName, aSerialNumber, aCalibrationDate)
        {
            _firmwareVersion = aFirmwareVersion;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Firmware version
        /// </summary>
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Equality of name, serial number, calibration date and firmware version.
        /// </summary>
        public bool Equals(IDeviceInfo other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Object equality, the same as Equals(IDeviceInfo).
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IDeviceInfo);
        }

        /// <summary>
        /// Hash over serial number and calibration date.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        /// <summary>
        /// Comparer: equality of two device infos.
        /// </summary>
        public bool Equals(IDeviceInfo mine, IDeviceInfo other)
        {
            if (ReferenceEquals(mine, other))
            {
                return true;
            }

            return mine != null && other != null &&
                   mine.Name == other.Name &&
                   mine.SerialNumber == other.SerialNumber &&
                   mine.CalibrationDate == other.CalibrationDate &&
                   mine.FirmwareVersion == other.FirmwareVersion;
        }

        /// <summary>
        /// Comparer: hash of a device info.
        /// </summary>
        public int GetHashCode(IDeviceInfo obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return ((obj.SerialNumber == null ? 0 : obj.SerialNumber.GetHashCode()) * 397) ^ obj.CalibrationDate.GetHashCode();
        }

        #endregion functions
    }
}
