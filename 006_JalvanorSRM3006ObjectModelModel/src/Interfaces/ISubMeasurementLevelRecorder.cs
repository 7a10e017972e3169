/*
 * Adds the typed level recorder setup and traces; IDataset is already inherited through
 * ISubMeasurement.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementLevelRecorder : ISubMeasurement, IDataset
  {
    ISetupLevelRecorder SetupLevelRecorder { get; }

    ITraceCollectionLevelRecorder TraceCollectionLevelRecorder { get; }
  }
}
