/*
 * Adds DeltaFrequency and the number of spatial averages to the common sweep parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionParamsSpectrum : ITraceCollectionParams
  {
    double DeltaFrequency { get; }

    long NumberSpatialAverages { get; }
  }
}
