/*
 * Ordered list of traces that can also be looked up by trace type, with sweep parameters for the
 * whole collection.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollection
    : IList<ITraceAsValues>
  {
    ITraceAsValues GetTrace(TraceTypes aTraceType);

    /// <summary>
    /// Maps a list position to its trace type, complementing GetTrace and IsTraceAvailable, which
    /// work by type.
    /// </summary>
    TraceTypes GetTraceType(int aIndex);

    bool IsTraceAvailable(TraceTypes aTraceType);

    ITraceCollectionParams TraceCollectionParams { get; }
  }
}
