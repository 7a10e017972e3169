using System;
using System.IO;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Information that the device recorded with a dataset: its GPS position.
    /// </summary>
    [Serializable]
    public class DatasetInfo : IDatasetInfo
    {
        #region fields

        private readonly IGps _gps;
        private readonly bool _gpsDataAvailable;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aGps">GPS position, null if none</param>
        /// <param name="aGpsDataAvailable">the device had a GPS position when it stored the dataset</param>
        public DatasetInfo(IGps aGps, bool aGpsDataAvailable)
        {
            _gps = aGps;
            _gpsDataAvailable = aGpsDataAvailable;
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory.
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        /// <param name="aVoiceComment">voice comment of the dataset; the dataset info keeps none</param>
        public DatasetInfo(ISubMeasurementAlritra aSubMeasurementAlritra, Stream aVoiceComment)
        {
            _gps = new Gps(aSubMeasurementAlritra.GpsFlag,
                           aSubMeasurementAlritra.GpsQuality,
                           aSubMeasurementAlritra.GpsFix,
                           aSubMeasurementAlritra.GpsSatellitesInUse,
                           aSubMeasurementAlritra.GpsAltitude,
                           aSubMeasurementAlritra.GpsLatitude,
                           aSubMeasurementAlritra.GpsLongitude);
            // The device had a position when its GPS flag is set (the dataset reply carries no other sign of it).
            _gpsDataAvailable = aSubMeasurementAlritra.GpsDataAvailable || aSubMeasurementAlritra.GpsFlag != GPSFlag.No;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// GPS position
        /// </summary>
        public IGps Gps
        {
            get { return _gps; }
        }

        /// <summary>
        /// The device had a GPS position when it stored the dataset
        /// </summary>
        public bool GpsDataAvailable
        {
            get { return _gpsDataAvailable; }
        }

        #endregion properties
    }
}
