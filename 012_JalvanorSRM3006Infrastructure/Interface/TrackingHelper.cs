/*
 * Computes the great-circle distance in metres between two GeoPoints with the haversine formula on
 * a sphere of mean earth radius, turning degree coordinates into radians first.
 */
using System;

namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    public static class TrackingHelper
    {
        /// <summary>
        /// Mean earth radius in metres.
        /// </summary>
        private const double EarthRadius = 6371000.0;

        /// <summary>
        /// The great-circle distance between two positions in metres (haversine formula).
        /// </summary>
        public static double CalculateDistance(GeoPoint from, GeoPoint to)
        {
            double lat1 = ToRadians(from.Latitude);
            double lat2 = ToRadians(to.Latitude);
            double dLat = lat2 - lat1;
            double dLon = ToRadians(to.Longitude - from.Longitude);

            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                       + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            // The central angle times the radius gives the arc: positions one degree of latitude
            // apart give about 111195 metres.
            return 2 * EarthRadius * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
