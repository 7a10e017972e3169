/*
 * Extends a short dataset id with a doublet index and a flag for storage within a measurement set,
 * exposing Index and SubIndex directly beside the wrapped DatasetId.
 */
using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IDatasetIdLong : IEquatable<IDatasetIdLong>, IEqualityComparer<IDatasetIdLong>
  {
    IDatasetId DatasetId { get; }

    int Index { get; }

    int SubIndex { get; }

    int DoubletIndex { get; }

    bool StoredAsPartOfMeasurementSet { get; }

    string ToString();
  }
}
