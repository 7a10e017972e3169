/*
 * Dictionary of sub-measurements keyed by dataset header.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurements : IDictionary<IDatasetHeader, ISubMeasurement>, IEnumerable<KeyValuePair<IDatasetHeader, ISubMeasurement>>
  {
    /// <summary>
    /// The new indexer and Add hide IDictionary members with identical signatures, so an
    /// implementation can back each pair with one public member.
    /// </summary>
    new ISubMeasurement this[IDatasetHeader key]
    {
      get;
      set;
    }

    new void Add(IDatasetHeader key, ISubMeasurement value);
    void Add(KeyValuePair<IDatasetHeader, ISubMeasurement> KeyValuePair);
  }
}
