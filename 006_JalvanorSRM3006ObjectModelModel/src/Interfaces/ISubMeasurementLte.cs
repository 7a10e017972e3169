/*
 * LTE sub-measurement with typed setup and traces, the list of result types used, and selected and
 * used signals, whose counts are settable.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ISubMeasurementLte : ISubMeasurement, IDataset
  {
    int NoOfSignalsSelected { get; set; }

    int NoOfSignalsUsed { get; set; }

    ISetupLte SetupLte { get; }

    IList<TraceTypes> ResultTypesUsed { get; }

    ISignalsSelected SignalsSelected { get; }

    ISignalsUsed SignalsUsed { get; }

    ITraceCollectionLte TraceCollectionLte { get; }
  }
}
