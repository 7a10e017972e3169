/*
 * Keeps one latitude and longitude pair that is fixed once constructed and read back through two
 * properties.
 */
namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// A position on the earth in decimal degrees.
    /// </summary>
    public class GeoPoint
    {
        private readonly double _latitude;
        private readonly double _longitude;

        /// <summary>
        /// Stores both values as given, with no range check or wrapping.
        /// </summary>
        public GeoPoint(double latitude, double longitude)
        {
            _latitude = latitude;
            _longitude = longitude;
        }

        public double Latitude
        {
            get { return _latitude; }
        }

        public double Longitude
        {
            get { return _longitude; }
        }
    }
}
