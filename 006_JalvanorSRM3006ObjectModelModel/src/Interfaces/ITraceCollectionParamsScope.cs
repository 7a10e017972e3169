/*
 * Adds the maximum number of values and the trigger state to sweep parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionParamsScope : ITraceCollectionParams
  {
    int MaxNumberOfValues { get; }

    TriggerState Triggerstate { get; }
  }
}
