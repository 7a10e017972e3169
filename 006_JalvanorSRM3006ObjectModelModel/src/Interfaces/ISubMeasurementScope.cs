/*
 * Scope sub-measurement exposing its typed scope setup and scope trace collection.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementScope : ISubMeasurement, IDataset
  {
    ISetupScope SetupScope { get; }
    
    ITraceCollectionScope TraceCollectionScope { get; }
  }
}
