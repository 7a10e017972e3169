/*
 * Generic list of float traces over value type Y, trace base T and value base U, with lookup by
 * trace type.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  /// <summary>
  /// T must be a trace base generic over Y and U, and U a value base generic over Y; both must also
  /// implement the non-generic bases.
  /// </summary>
  public interface ITraceCollectionTmp<Y, T, U>
    : IList<ITraceOfFloats<Y, T, U>>
    where T : ITraceBaseGeneric<Y, U>, ITraceBase<U>
    where U : ITraceBaseValueGeneric<Y>, ITraceBaseValue
  {
    ITraceOfFloats<Y, T, U> GetTrace(TraceTypes aTraceType);

    TraceTypes GetTraceType(int aIndex);

    bool IsTraceAvailable(TraceTypes aTraceType);
  }
}
