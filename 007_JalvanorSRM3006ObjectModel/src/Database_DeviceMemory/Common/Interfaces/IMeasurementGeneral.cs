using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// General data of a stored dataset: entry data, GPS, comment and the device, cable and antenna
    /// parts. Each value is set through a TrySet method that returns false and fills GetLastError
    /// when the value is refused; the Set method throws instead.
    /// </summary>
    public interface IMeasurementGeneral : IMeasurementInfoAlritra, IItemBase, IEquatable<IMeasurementGeneral>
    {
        new MeasurementTypeAlritra Type { get; set; }

        new DateTime StoringDate { get; set; }

        /// <summary>
        /// Identifier of the dataset in the device.
        /// </summary>
        UInt32 DataSetId { get; set; }

        /// <summary>
        /// Whether any value of the dataset was overdriven.
        /// </summary>
        bool DataSetOverdriven { get; set; }

        GPSFlag GpsFlag { get; }

        GPSQuality GpsQuality { get; }

        GPSFixData GpsFix { get; }

        Int16 GpsSatellitesInUse { get; }

        double GpsAltitude { get; }

        double GpsLatitude { get; }

        double GpsLongitude { get; }

        new bool GpsDataAvailable { get; set; }

        new bool VoiceCommentAvailable { get; set; }

        DateTime DeviceCalibrationDate { get; }

        string DeviceFirmwareVersion { get; }

        string CableSerialNumber { get; }

        DateTime CableCalibrationDate { get; }

        string AntennaSerialNumber { get; }

        DateTime AntennaCalibrationDate { get; }

        /// <summary>
        /// Number of sub-measurements (subindices 1 to n).
        /// </summary>
        new int NumberSubindices { get; set; }

        /// <summary>
        /// Any assignment sets the number of subindices to 0.
        /// </summary>
        int NumberSubindicesIsZero { set; }

        void SetStoringData(StoringMode storingMode, DateTime storingDateTime);

        bool TrySetStoringData(StoringMode storingMode, DateTime storingDateTime);

        void SetGpsData(GPSFlag flag, GPSQuality quality, GPSFixData gpsFix, Int16 satellitesInUse);

        bool TrySetGpsData(GPSFlag flag, GPSQuality quality, GPSFixData gpsFix, Int16 satellitesInUse);

        void SetGpsCoordinates(double altitude, double latitude, double longitude);

        bool TrySetGpsCoordinates(double altitude, double latitude, double longitude);

        void SetComment(string text);

        bool TrySetComment(string text);

        void SetDeviceData(DateTime calibrationDate, string serialNumber, string firmwareVersion);

        bool TrySetDeviceData(DateTime calibrationDate, string serialNumber, string firmwareVersion);

        void SetCablePartInfo(DateTime calibrationDate, string serialNumber);

        bool TrySetCablePartInfo(DateTime calibrationDate, string serialNumber);

        void SetAntennaPartInfo(DateTime aCalibrationDate, string aSerialNumber);

        bool TrySetAntennaPartInfo(DateTime aCalibrationDate, string aSerialNumber);

        void ChangeIndex(IndexInfoAlritra info);

        bool TryChangeIndex(IndexInfoAlritra info);

        void SetDeviceSerialNumber(string serialNumber);

        bool TrySetDeviceSerialNumber(string serialNumber);

        void SetNumberSubindices(int number);
    }
}
