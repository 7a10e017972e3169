/*
 * Stores a cable or antenna serial number with its calibration date; TrySetInfo replaces both
 * together and refuses a null serial number, leaving LastError set.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Serial number and calibration date of a cable or antenna. A new instance has an empty
    /// serial number and the calibration date 1 January 2000.
    /// </summary>
    [Serializable]
    public class DevicePartInfo : ItemTryParseBase, IDevicePartInfoAlritra
    {
        private string _serialNumber = string.Empty;
        private DateTime _calibrationDate = new DateTime(2000, 1, 1);

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        public DateTime CalibrationDate
        {
            get { return _calibrationDate; }
        }

        public bool TrySetInfo(DateTime calibrationDate, string serialNumber)
        {
            // Checked first so that a refusal changes neither field; an empty string is accepted.
            if (serialNumber == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _calibrationDate = calibrationDate;
            _serialNumber = serialNumber;
            return true;
        }

        public object Clone()
        {
            // A shallow copy suffices: the string is immutable and DateTime is a value type.
            return MemberwiseClone();
        }

        /// <summary>
        /// Virtual so ExtendedDevicePartInfo can add the firmware version to the comparison; here
        /// only the serial number (ordinal string equality) and the calibration date count.
        /// </summary>
        public virtual bool Equals(IDevicePartInfoAlritra other)
        {
            if (other == null)
            {
                return false;
            }
            return other.SerialNumber == _serialNumber && other.CalibrationDate == _calibrationDate;
        }
    }
}
