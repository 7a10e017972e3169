/*
 * Spectrum sub-measurement exposing its typed spectrum setup and spectrum trace collection.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementSpectrum : ISubMeasurement, IDataset
  {
    ISetupSpectrum SetupSpectrum { get; }

    ITraceCollectionSpectrum TraceCollectionSpectrum { get; }
  }
}
