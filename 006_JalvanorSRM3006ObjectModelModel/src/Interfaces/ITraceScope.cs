/*
 * A value trace that also exposes scope-specific trace parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceScope : ITraceAsValues
  {
    ITraceParamsScope TraceParamsScope { get; }
  }
}
