using System;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Identification of the device (model, serial number, firmware, calibration date) and its
    /// clock, as read by the device info, date and time commands.
    /// </summary>
    public class VersionInfoDTO
    {
        private string _model = string.Empty;
        private string _serialNumber = string.Empty;
        private string _firmwareVersion = string.Empty;
        private DateTime _calibrationDate = DateTime.MinValue;
        private bool _isDeviceInfoRead;
        private DateTime _deviceDate = DateTime.MinValue;
        private DateTime _deviceTime = DateTime.MinValue;

        public string Model
        {
            get { return _model; }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
        }

        public DateTime CalibrationDate
        {
            get { return _calibrationDate; }
        }

        /// <summary>
        /// True once the device info has been taken over.
        /// </summary>
        public bool IsDeviceInfoRead
        {
            get { return _isDeviceInfoRead; }
        }

        /// <summary>
        /// The date part of the device clock.
        /// </summary>
        public DateTime DeviceDate
        {
            get { return _deviceDate; }
            set { _deviceDate = value.Date; }
        }

        /// <summary>
        /// The time of day of the device clock.
        /// </summary>
        public DateTime DeviceTime
        {
            get { return _deviceTime; }
            set { _deviceTime = value; }
        }

        /// <summary>
        /// Refuses an empty model or serial number.
        /// </summary>
        public bool TrySetDeviceInfo(string model, string serialNumber, string firmwareVersion, DateTime calibrationDate)
        {
            if (string.IsNullOrEmpty(model) || string.IsNullOrEmpty(serialNumber))
            {
                return false;
            }
            _model = model;
            _serialNumber = serialNumber;
            _firmwareVersion = firmwareVersion ?? string.Empty;
            _calibrationDate = calibrationDate;
            _isDeviceInfoRead = true;
            return true;
        }
    }
}
