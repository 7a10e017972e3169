/*
 * UMTS traces with lists of codes and selection flags, a GetTrace returning UMTS traces, and UMTS
 * parameters.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionUmts : ITraceCollection
  {
    IList<short> Codes { get; }

    new ITraceUmts GetTrace(TraceTypes aTraceType);

    IList<bool> IsSelected { get; }

    ITraceCollectionParamsUmts TraceCollectionParamsUmts { get; }
  }
}
