/*
 * Maps long dataset headers to measurement frames; the extra Add takes a frame alone and reports
 * success as a bool.
 */
using System.Collections.Generic;


namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface IMeasurementSet : IDictionary<IDatasetHeaderLong, IMeasurementFrame>
  {
    bool Add(IMeasurementFrame aMeasurementFrame);
    MeasurementFrameDataType MeasurementDataType { get; }
  }
}
