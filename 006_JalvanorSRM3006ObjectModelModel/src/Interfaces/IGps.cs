using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// Interface for an object that contains GPS information added to a measurement data file.
  /// </summary>
  public interface IGps : ICloneable, IEquatable<IGps>
  {
    /// <summary>
    /// Says whether the position is actual, frozen or absent, which decides whether the coordinates
    /// below can be used.
    /// </summary>
    GPSFlag GpsFlag { get; }

    GPSQuality GpsQuality { get; }

    GPSFixData GpsFix { get; }

    /// <summary>
    /// Stored as a short, so the range is limited to a 16-bit signed value.
    /// </summary>
    short GpsSatellitesInUse { get; }

    double GpsAltitude { get; }

    double GpsLatitude { get; }

    double GpsLongitude { get; }
  }
}
