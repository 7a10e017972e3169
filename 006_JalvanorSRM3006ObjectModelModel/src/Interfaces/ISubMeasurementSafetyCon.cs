/*
 * SafetyCon sub-measurement; it reuses ISetupSafety as its setup type beside its own trace
 * collection.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementSafetyCon : ISubMeasurement, IDataset
  {
    ISetupSafety SetupSafetyCon { get; }

    ITraceCollectionSafetyCon TraceCollectionSafetyCon { get; }
  }
}
