/*
 * N5G traces with lists of cell ids, selection flags and antenna counts, a GetTrace returning N5G
 * traces, and N5G-specific parameters.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionN5G : ITraceCollection
  {
    IList<short> CellId { get; }

    new ITraceN5G GetTrace(TraceTypes aTraceType);

    IList<bool> IsSelected { get; }

    IList<short> NoOfAntennas { get; }

    ITraceCollectionParamsN5G TraceCollectionParamsN5G { get; }
  }
}
