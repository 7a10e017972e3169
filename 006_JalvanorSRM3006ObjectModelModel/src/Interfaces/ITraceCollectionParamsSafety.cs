/*
 * Adds the number of spatial averages to the common sweep parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionParamsSafety : ITraceCollectionParams
  {
    long NumberSpatialAverages { get; }
  }
}
