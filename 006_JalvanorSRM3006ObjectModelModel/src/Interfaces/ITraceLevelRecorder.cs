/*
 * A value trace that also exposes level-recorder-specific trace parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceLevelRecorder
    : ITraceAsValues
  {
    ITraceParamsLevelRecorder TraceParamsLevelRecorder { get; }
  }
}
