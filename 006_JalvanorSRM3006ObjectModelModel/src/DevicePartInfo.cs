using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Name, serial number and calibration date of a device or of a part used with it (cable,
    /// antenna).
    /// </summary>
    [Serializable]
    public class DevicePartInfo : IDevicePartInfo
    {
        #region fields

        private string _name;
        private string _serialNumber;
        private DateTime _calibrationDate;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aName">name</param>
        /// <param name="aSerialNumber">serial number</param>
        /// <param name="aCalibrationDate">calibration date</param>
        public DevicePartInfo(string aName, string aSerialNumber, DateTime aCalibrationDate)
        {
            _name = aName;
            _serialNumber = aSerialNumber;
            _calibrationDate = aCalibrationDate;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Serial number
        /// </summary>
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// Calibration date
        /// </summary>
        public DateTime CalibrationDate
        {
            get { return _calibrationDate; }
            set { _calibrationDate = value; }
        }

        #endregion properties
    }
}
