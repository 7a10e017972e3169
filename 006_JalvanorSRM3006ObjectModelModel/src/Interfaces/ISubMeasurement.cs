/*
 * Base of each sub-measurement: a dataset with read and overdrive flags, its common setup and its
 * untyped trace collection.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurement : IDataset
  {
    bool IsSubMeasurementRead { get; }

    bool MeasurementOverdriven { get; }

    ISetupCommon SetupCommon { get; }

    ITraceCollection TraceCollection { get; }
  }
}
