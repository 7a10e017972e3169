/*
 * A value trace that also exposes spectrum-specific trace parameters.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceSpectrum
    : ITraceAsValues
  {
    ITraceParamsSpectrum TraceParamsSpectrum { get; }
  }
}
