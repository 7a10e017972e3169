/*
 * Safety sub-measurement exposing its typed safety setup and safety trace collection.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementSafety : ISubMeasurement, IDataset
  {
    ISetupSafety SetupSafety { get; }

    ITraceCollectionSafety TraceCollectionSafety { get; }
  }
}
