using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown Umts dataset.
    /// </summary>
    public class TraceCollectionAccessUmts : TraceCollectionAccess<ITraceCollectionUmts, ITraceCollectionTableUmts>, ITraceCollectionAccessUmts
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessUmts(ITraceCollectionUmts aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableUmts CreateTraceCollectionTable()
        {
            return new TraceCollectionTableUmts(_traceCollection);
        }
    }
}
