namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a Spectrum trace.
    /// </summary>
    public interface ITraceParamsSpectrum : ITraceParams
    {
    }
}
