using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// GPS position of a dataset as the device recorded it.
    /// </summary>
    [Serializable]
    public class Gps : IGps
    {
        #region fields

        private readonly GPSFlag _gpsFlag;
        private readonly GPSQuality _gpsQuality;
        private readonly GPSFixData _gpsFix;
        private readonly short _gpsSatellitesInUse;
        private readonly double _gpsAltitude;
        private readonly double _gpsLatitude;
        private readonly double _gpsLongitude;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Gps(GPSFlag aGpsFlag, GPSQuality aGpsQuality, GPSFixData aGpsFix, short aGpsSatellitesInUse,
            double aGpsAltitude, double aGpsLatitude, double aGpsLongitude)
        {
            _gpsFlag = aGpsFlag;
            _gpsQuality = aGpsQuality;
            _gpsFix = aGpsFix;
            _gpsSatellitesInUse = aGpsSatellitesInUse;
            _gpsAltitude = aGpsAltitude;
            _gpsLatitude = aGpsLatitude;
            _gpsLongitude = aGpsLongitude;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Whether the position is actual, frozen or missing
        /// </summary>
        public GPSFlag GpsFlag
        {
            get { return _gpsFlag; }
        }

        /// <summary>
        /// GPS or DGPS
        /// </summary>
        public GPSQuality GpsQuality
        {
            get { return _gpsQuality; }
        }

        /// <summary>
        /// 2D or 3D fix
        /// </summary>
        public GPSFixData GpsFix
        {
            get { return _gpsFix; }
        }

        /// <summary>
        /// Number of satellites in use
        /// </summary>
        public short GpsSatellitesInUse
        {
            get { return _gpsSatellitesInUse; }
        }

        /// <summary>
        /// Altitude
        /// </summary>
        public double GpsAltitude
        {
            get { return _gpsAltitude; }
        }

        /// <summary>
        /// Latitude
        /// </summary>
        public double GpsLatitude
        {
            get { return _gpsLatitude; }
        }

        /// <summary>
        /// Longitude
        /// </summary>
        public double GpsLongitude
        {
            get { return _gpsLongitude; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Copy of the position
        /// </summary>
        public object Clone()
        {
            return new Gps(_gpsFlag, _gpsQuality, _gpsFix, _gpsSatellitesInUse, _gpsAltitude, _gpsLatitude, _gpsLongitude);
        }

        /// <summary>
        /// Two positions are equal when all their values are equal.
        /// </summary>
        public bool Equals(IGps other)
        {
            return other != null &&
                   other.GpsFlag == _gpsFlag &&
                   other.GpsQuality == _gpsQuality &&
                   other.GpsFix == _gpsFix &&
                   other.GpsSatellitesInUse == _gpsSatellitesInUse &&
                   other.GpsAltitude == _gpsAltitude &&
                   other.GpsLatitude == _gpsLatitude &&
                   other.GpsLongitude == _gpsLongitude;
        }

        #endregion functions
    }
}
