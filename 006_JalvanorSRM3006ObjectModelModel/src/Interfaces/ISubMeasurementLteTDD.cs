/*
 * Declares a TDD-typed SetupLte that hides the inherited one, so the member reached depends on the
 * reference type used.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementLteTDD : ISubMeasurementLte, ISubMeasurement, IDataset
  {
    ISetupLteTDD SetupLte { get; }
  }
}
