namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a Spectrum trace.
    /// </summary>
    public interface ITraceValueSpectrum : ITraceValue
    {
    }
}
