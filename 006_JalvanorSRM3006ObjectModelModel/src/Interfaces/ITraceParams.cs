/*
 * Parameters of one trace, its type and overdrive flag, parseable through ITryParsePattern.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceParams : IItemBase, ITryParsePattern
  {
    TraceTypes Tracetype { get; }
    bool Overdriven { get; }
  }
}
