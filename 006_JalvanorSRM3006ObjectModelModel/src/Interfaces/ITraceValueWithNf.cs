/*
 * A float trace value carrying a noise flag, with the same shape as ITraceValueSafety.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceValueWithNf : ITraceValue, ITraceValueBase<float>
  {
    NoiseFlag NoiseFlag { get; }
  }
}
