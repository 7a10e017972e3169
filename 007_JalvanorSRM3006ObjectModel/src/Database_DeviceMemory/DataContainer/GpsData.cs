/*
 * Holds the GPS state and position of a dataset in two groups that change separately:
 * TrySetGpsData sets flag, quality, fix and satellite count, TrySetGpsCoordinates sets altitude,
 * latitude and longitude. Each refuses out-of-range input by setting LastError and returning false
 * before writing any field. Equals compares all seven values through the IGpsData properties, so
 * any implementation can match.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// GPS state and position of a dataset. A new instance has no GPS (flag No) and position 0.
    /// </summary>
    [Serializable]
    public class GpsData : ItemTryParseBase, IGpsData
    {
        private GPSFlag _gpsFlag = GPSFlag.No;
        /// <summary>
        /// Quality GPS and a 3D fix are the starting values even while the flag is No.
        /// </summary>
        private GPSQuality _gpsQuality = GPSQuality.GPS;
        private GPSFixData _gpsFix = GPSFixData._3D;
        private Int16 _gpsSatellitesInUse;
        private double _gpsAltitude;
        private double _gpsLatitude;
        private double _gpsLongitude;

        public GPSFlag GpsFlag
        {
            get { return _gpsFlag; }
        }

        public GPSQuality GpsQuality
        {
            get { return _gpsQuality; }
        }

        public GPSFixData GpsFix
        {
            get { return _gpsFix; }
        }

        public Int16 GpsSatellitesInUse
        {
            get { return _gpsSatellitesInUse; }
        }

        public double GpsAltitude
        {
            get { return _gpsAltitude; }
        }

        public double GpsLatitude
        {
            get { return _gpsLatitude; }
        }

        public double GpsLongitude
        {
            get { return _gpsLongitude; }
        }

        /// <summary>
        /// A negative number of satellites is refused.
        /// </summary>
        public bool TrySetGpsData(GPSFlag flag, GPSQuality quality, GPSFixData gpsFix, Int16 satellitesInUse)
        {
            // Only the satellite count is checked; 0 is accepted and the enum values are taken as
            // given.
            if (satellitesInUse < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _gpsFlag = flag;
            _gpsQuality = quality;
            _gpsFix = gpsFix;
            _gpsSatellitesInUse = satellitesInUse;
            return true;
        }

        /// <summary>
        /// Latitude outside -90..90 or longitude outside -180..180 is refused; nothing is changed
        /// then.
        /// </summary>
        public bool TrySetGpsCoordinates(double altitude, double latitude, double longitude)
        {
            // Bounds are inclusive: latitude 90 and longitude -180 pass, latitude 90.5 does not.
            // Altitude has no limit.
            if (latitude < -90.0 || latitude > 90.0 || longitude < -180.0 || longitude > 180.0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _gpsAltitude = altitude;
            _gpsLatitude = latitude;
            _gpsLongitude = longitude;
            return true;
        }

        public object Clone()
        {
            // Every field is a value type, so the shallow copy shares nothing with the original.
            return MemberwiseClone();
        }

        public bool Equals(IGpsData other)
        {
            if (other == null)
            {
                return false;
            }
            // double.Equals is used for the coordinates, so two NaN values compare as equal here.
            return other.GpsFlag == _gpsFlag && other.GpsQuality == _gpsQuality && other.GpsFix == _gpsFix &&
                   other.GpsSatellitesInUse == _gpsSatellitesInUse && other.GpsAltitude.Equals(_gpsAltitude) &&
                   other.GpsLatitude.Equals(_gpsLatitude) && other.GpsLongitude.Equals(_gpsLongitude);
        }
    }
}
