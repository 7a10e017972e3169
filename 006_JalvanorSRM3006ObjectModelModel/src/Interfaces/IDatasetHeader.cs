using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// Both IEquatable and IEqualityComparer are implemented, so a header can serve as a dictionary
  /// key and as its own comparer.
  /// </summary>
  public interface IDatasetHeader : IEquatable<IDatasetHeader>, IEqualityComparer<IDatasetHeader>
  {
    IDatasetId DatasetId { get; }

    IDeviceInfo DeviceInfo { get; }

    MeasurementType MeasurementType { get; }

    /// <summary>
    /// Gives how many sub indices belong to this dataset, in line with the SubIndex in IDatasetId.
    /// </summary>
    int NumberOfSubindices { get; }

    DateTime StoringDate { get; }

    StoringMode StoringMode { get; }

    bool VoiceCommentAvailable { get; }

    /// <summary>
    /// Returns true when the other database has been measured as part of the measurement set.
    /// </summary>
    /// <param name="other">The database that may be part of the measurement set</param>
    bool IsMemberOfMeasurementSet(IDatasetHeader other);

    /// <summary>
    /// Returns a separate header so that mutating the copy leaves this one unchanged.
    /// </summary>
    IDatasetHeader copy();
  }
}
