using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown Safety dataset.
    /// </summary>
    public class TraceCollectionAccessSafety : TraceCollectionAccess<ITraceCollectionSafety, ITraceCollectionTableSafety>, ITraceCollectionAccessSafety
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessSafety(ITraceCollectionSafety aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableSafety CreateTraceCollectionTable()
        {
            return new TraceCollectionTableSafety(_traceCollection);
        }
    }
}
