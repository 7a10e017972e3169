/*
 * N5G counterpart of the LTE sub-measurement, with the same signal and result-type members but N5G
 * setup and traces.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface  ISubMeasurementN5G : ISubMeasurement, IDataset
  {
    ISetupN5G SetupN5G { get; }

    IList<TraceTypes> ResultTypesUsed { get; }

    int NoOfSignalsUsed { get; set; }

    ISignalsUsed SignalsUsed { get; }

    int NoOfSignalsSelected { get; set; }

    ISignalsSelected SignalsSelected { get; }

    ITraceCollectionN5G TraceCollectionN5G { get; }
  }
}
