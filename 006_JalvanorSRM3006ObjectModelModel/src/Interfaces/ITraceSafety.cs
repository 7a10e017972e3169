/*
 * A value trace that also exposes safety-specific trace parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceSafety : ITraceAsValues
  {
    ITraceParamsSafety TraceParamsSafety { get; }
  }
}
