using System;
using System.Globalization;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous
{
    /// <summary>
    /// Writes GPS positions and altitudes in the format and unit that the user selected.
    /// </summary>
    public static class GpsHelper
    {
        private const double FeetPerMeter = 3.2808399;
        private const double YardsPerMeter = 1.0936133;

        public static string GpsValueToString(double value, GPSFormat format, bool isLatitude)
        {
            return GpsValueToString(value, format, isLatitude, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A latitude or longitude in degrees as text with its hemisphere, for example 48.5125
        /// (latitude) gives "48.512500° N", "48° 30.7500' N" or "48° 30' 45.0" N".
        /// </summary>
        public static string GpsValueToString(double value, GPSFormat format, bool isLatitude, IFormatProvider provider)
        {
            string hemisphere = isLatitude ? (value < 0 ? "S" : "N") : (value < 0 ? "W" : "E");
            double degrees = Math.Abs(value);
            switch (format)
            {
                case GPSFormat.DMS:
                    int wholeDegrees = (int)degrees;
                    double minutes = (degrees - wholeDegrees) * 60.0;
                    int wholeMinutes = (int)minutes;
                    double seconds = (minutes - wholeMinutes) * 60.0;
                    return String.Format(provider, "{0}° {1}' {2:0.0}\" {3}", wholeDegrees, wholeMinutes, seconds, hemisphere);
                case GPSFormat.MinutesDecimal:
                    int degreesOfMinutes = (int)degrees;
                    return String.Format(provider, "{0}° {1:0.0000}' {2}", degreesOfMinutes, (degrees - degreesOfMinutes) * 60.0, hemisphere);
                default:
                    return String.Format(provider, "{0:0.000000}° {1}", degrees, hemisphere);
            }
        }

        public static string GpsAltitudeToString(double altitude, GPSAltitude unit)
        {
            return GpsAltitudeToString(altitude, unit, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// An altitude in metres as text in the selected unit, for example 100 m in feet gives
        /// "328.1 ft".
        /// </summary>
        public static string GpsAltitudeToString(double altitude, GPSAltitude unit, IFormatProvider provider)
        {
            switch (unit)
            {
                case GPSAltitude.Foot:
                    return String.Format(provider, "{0:0.0} ft", altitude * FeetPerMeter);
                case GPSAltitude.Yard:
                    return String.Format(provider, "{0:0.0} yd", altitude * YardsPerMeter);
                default:
                    return String.Format(provider, "{0:0.0} m", altitude);
            }
        }
    }
}
