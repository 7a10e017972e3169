/*
 * One trace value of type V that is cloneable, parseable and comparable with other values of the
 * same V.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using System;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceValueBase<V>
    : IItemBase, ITryParsePattern, ICloneable, IEquatable<ITraceValueBase<V>>
  {
    V TraceValue { get; }
  }
}
