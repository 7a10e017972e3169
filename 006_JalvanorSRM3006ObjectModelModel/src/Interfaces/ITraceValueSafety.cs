/*
 * A float trace value tagged with a noise flag: unchecked, low or ok.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceValueSafety : ITraceValue, ITraceValueBase<float>
  {
    NoiseFlag NoiseFlag { get; }
  }
}
