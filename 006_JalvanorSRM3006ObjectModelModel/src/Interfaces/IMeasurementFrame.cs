/*
 * One measurement frame: its comments, long dataset id, data kind and frame info, plus a settable
 * flag telling whether the frame is OK.
 */
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IMeasurementFrame : IEquatable<IMeasurementFrame>
  {
    IMeasurementFrame copy();
    /// <summary>
    /// Copies the frame while taking set membership and doublet index from the arguments, the same
    /// two fields IDatasetIdLong carries.
    /// </summary>
    IMeasurementFrame copyWithOverrides(bool aStoredAsPartOfMeasurementSet, int aDoubletIndex);
    bool Equals(IMeasurementFrame other);
    /// <summary>
    /// Looser comparison than Equals; the fields it leaves out are chosen by the implementer.
    /// </summary>
    bool EqualsEssentially(IMeasurementFrame other);
    
    IComments Comments { get; }
    
    string Comment { get; }

    IDatasetIdLong DatasetIdLong { get; }

    MeasurementFrameDataType MeasurementFrameDataType { get; }

    IMeasurementFrameInfo MeasurementFrameInfo { get; }

    bool IsMeasurementFrameOk { get; set; }
  }
}
