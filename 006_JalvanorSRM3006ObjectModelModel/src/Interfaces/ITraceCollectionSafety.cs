/*
 * Safety traces with their service info list, a settable OthersValuesSticky list with an
 * IsOthersValueValid flag, a GetTrace returning safety traces, and safety parameters.
 */
using System.Collections.Generic;


namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionSafety : ITraceCollection
  {
    new ITraceSafety GetTrace(TraceTypes aTraceType);

    bool IsOthersValueValid { get; }

    IList<ITraceValueSafety> OthersValuesSticky { get; set; }

    IList<IServiceInfo> ServiceInfoList { get; }

    ITraceCollectionParamsSafety TraceCollectionParamsSafety { get; }
  }
}
