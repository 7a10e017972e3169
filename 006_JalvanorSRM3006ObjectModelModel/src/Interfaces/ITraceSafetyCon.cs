/*
 * A value trace that also exposes SafetyCon-specific trace parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceSafetyCon : ITraceAsValues
  {
    ITraceParamsSafetyCon TraceParamsSafetyCon { get; }
  }
}
