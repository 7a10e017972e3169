namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// Gps should only be relied on when GpsDataAvailable is true.
  /// </summary>
  public interface IDatasetInfo
  {
    /// <summary>
    /// Contains the GPS information that has been added to the data file, if any.
    /// </summary>
    IGps Gps { get; }

    /// <summary>
    /// Defines if the measurement database contains GPS data or not.
    /// </summary>
    bool GpsDataAvailable { get; }
  }
}
