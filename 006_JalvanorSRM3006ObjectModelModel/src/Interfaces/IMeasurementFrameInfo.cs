/*
 * Read-only metadata of a measurement frame, combining header fields such as measurement type,
 * storing date and mode and subindex count with long-id fields, doublet index and set membership.
 */
using System;


namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IMeasurementFrameInfo : IEquatable<IMeasurementFrameInfo>
  {
    IMeasurementFrameInfo copy();
    bool Equals(IMeasurementFrameInfo other);
    /// <summary>
    /// Looser match than Equals, mirroring EqualsEssentially on IMeasurementFrame, whose frame info
    /// this is.
    /// </summary>
    bool EqualsEssentially(IMeasurementFrameInfo other);
    
    IDatasetHeaderLong DatasetHeaderLong { get; } 

    IDatasetId DatasetId { get; }

    IDatasetIdLong DatasetIdLong { get; }

    IDeviceInfo DeviceInfo { get; }

    int DoubletIndex { get; }

    MeasurementType MeasurementType { get; }

    int NumberOfSubindices { get; }

    bool StoredAsPartOfMeasurementSet { get; }

    DateTime StoringDate { get; }

    StoringMode StoringMode { get; }

    bool VoiceCommentAvailable { get; }
  }
}
