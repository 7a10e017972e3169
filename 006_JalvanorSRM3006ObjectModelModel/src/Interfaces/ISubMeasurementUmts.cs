/*
 * UMTS sub-measurement exposing its typed UMTS setup and trace collection.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementUmts : ISubMeasurement, IDataset
  {
    ISetupUmts SetupUmts { get; }

    ITraceCollectionUmts TraceCollectionUmts { get; }
  }
}
