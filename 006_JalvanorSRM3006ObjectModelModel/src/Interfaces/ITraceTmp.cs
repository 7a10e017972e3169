/*
 * A list of values of type Y with the parameters of the trace attached.
 */
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceTmp<Y> : IList<Y>
  {
    ITraceParams TraceParams { get; }
  }
}
