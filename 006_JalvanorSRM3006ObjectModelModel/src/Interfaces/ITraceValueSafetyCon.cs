/*
 * A float trace value with a noise flag and the name of the group it belongs to.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceValueSafetyCon : ITraceValue, ITraceValueBase<float>
  {
    string GroupName { get; }

    NoiseFlag NoiseFlag { get; }

  }
}
