/*
 * List of spectrum values exposing spectrum parameters as TraceParamsForSpectrum beside the
 * inherited TraceParams.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceSpectrumTmp
    : ITraceTmp<ITraceValueSpectrum>
  {
    ITraceParamsSpectrum TraceParamsForSpectrum { get; }
  }
}
