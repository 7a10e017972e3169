using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown Spectrum dataset.
    /// </summary>
    public class TraceCollectionAccessSpectrum : TraceCollectionAccess<ITraceCollectionSpectrum, ITraceCollectionTableSpectrum>, ITraceCollectionAccessSpectrum
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessSpectrum(ITraceCollectionSpectrum aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableSpectrum CreateTraceCollectionTable()
        {
            return new TraceCollectionTableSpectrum(_traceCollection);
        }
    }
}
