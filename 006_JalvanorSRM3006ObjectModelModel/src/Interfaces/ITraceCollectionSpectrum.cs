/*
 * Spectrum traces: GetTrace returns spectrum traces, and the parameters add DeltaFrequency and
 * spatial averages.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
  public interface ITraceCollectionSpectrum : ITraceCollection
  {
    new ITraceSpectrum GetTrace(TraceTypes aTraceType);

    ITraceCollectionParamsSpectrum TraceCollectionParamsSpectrum { get; }
  }
}
