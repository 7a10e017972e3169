namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A row of the spectrum peak table: a peak (position and level) with the values of all traces there.
    /// </summary>
    public interface ITraceCollectionRowSpectrumPeaks : ITraceCollectionRowSpectrum, ItsEVAL_MEAS_POINT
    {
    }
}
