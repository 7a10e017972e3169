/*
 * Sweep counter, sweep time and averaging progress that each typed collection's parameters extend.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionParams
  {
    uint SweepCounter { get; }

    long SweepTime { get; }

    long AverageProgress { get; }
  }
}
