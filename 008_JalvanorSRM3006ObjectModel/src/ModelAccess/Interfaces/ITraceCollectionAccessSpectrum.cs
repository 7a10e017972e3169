using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Access to the traces of a shown Spectrum dataset.
    /// </summary>
    public interface ITraceCollectionAccessSpectrum : ITraceCollectionAccess
    {
        /// <summary>
        /// The traces
        /// </summary>
        new ITraceCollectionSpectrum TraceCollection { get; }

        /// <summary>
        /// The traces as a table, one row per trace index
        /// </summary>
        ITraceCollectionTableSpectrum TraceCollectionTable { get; }
    }
}
