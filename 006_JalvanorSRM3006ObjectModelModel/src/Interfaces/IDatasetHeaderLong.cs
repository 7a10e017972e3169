using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// Wraps the short header with the long id, which adds the doublet index and the measurement-set
  /// flag.
  /// </summary>
  public interface IDatasetHeaderLong : IEquatable<IDatasetHeaderLong>, IEqualityComparer<IDatasetHeaderLong>
  {
    IDatasetIdLong DatasetIdLong { get; }

    IDatasetHeader DatasetHeader { get; }

    bool VoiceCommentAvailable { get; }

    /// <summary>
    /// Returns true when the other database has been measured as part of the measurement set.
    /// </summary>
    /// <param name="other">The database that may be part of the measurement set</param>
    bool IsMemberOfMeasurementSet(IDatasetHeaderLong other);

    /// <summary>
    /// Returns a separate long header instance.
    /// </summary>
    IDatasetHeaderLong copy();
  }
}
