/*
 * Adds the list of services with their group indices and the number of spatial averages to sweep
 * parameters.
 */
using System.Collections.Generic;


namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionParamsSafetyCon : ITraceCollectionParams
  {
    IList<IServiceInfoOfServiceWithinGroup> GroupOfServices { get; }

    long NumberSpatialAverages { get; }
  }
}
