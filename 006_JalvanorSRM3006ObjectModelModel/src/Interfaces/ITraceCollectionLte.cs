/*
 * LTE traces with lists of cell ids, selection flags and antenna counts, a GetTrace returning LTE
 * traces, and LTE-specific parameters.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionLte : ITraceCollection
  {
    IList<short> CellId { get; }

    new ITraceLte GetTrace(TraceTypes aTraceType);

    IList<bool> IsSelected { get; }

    IList<short> NoOfAntennas { get; }

    ITraceCollectionParamsLte TraceCollectionParamsLte { get; }
  }
}
