/*
 * Scope traces with a list of overdrive flags for trace values and scope-specific parameters such
 * as trigger state.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionScope
    : ITraceCollection
  {
    new ITraceScope GetTrace(TraceTypes aTraceType);

    IList<bool> OverdrivenTraceValues { get; }

    ITraceCollectionParamsScope TraceCollectionParamsScope { get; }
  }
}
