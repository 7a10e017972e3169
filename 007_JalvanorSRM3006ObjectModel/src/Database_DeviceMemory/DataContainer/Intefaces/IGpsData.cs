using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// GPS state and position stored with a dataset.
    /// </summary>
    public interface IGpsData : ITryParsePattern, ICloneable, IEquatable<IGpsData>
    {
        GPSFlag GpsFlag { get; }

        GPSQuality GpsQuality { get; }

        GPSFixData GpsFix { get; }

        Int16 GpsSatellitesInUse { get; }

        double GpsAltitude { get; }

        /// <summary>
        /// Latitude in degrees, -90 to 90.
        /// </summary>
        double GpsLatitude { get; }

        /// <summary>
        /// Longitude in degrees, -180 to 180.
        /// </summary>
        double GpsLongitude { get; }

        bool TrySetGpsData(GPSFlag flag, GPSQuality quality, GPSFixData gpsFix, Int16 satellitesInUse);

        bool TrySetGpsCoordinates(double altitude, double latitude, double longitude);
    }
}
