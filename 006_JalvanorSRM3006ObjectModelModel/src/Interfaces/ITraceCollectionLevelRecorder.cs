/*
 * Its GetTrace hides the base one and returns level recorder traces; typed parameters sit beside
 * the generic ones.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionLevelRecorder : ITraceCollection
  {
    new ITraceLevelRecorder GetTrace(TraceTypes aTraceType);

    ITraceCollectionParamsLevelRecorder TraceCollectionParamsLevelRecorder { get; }
  }
}
