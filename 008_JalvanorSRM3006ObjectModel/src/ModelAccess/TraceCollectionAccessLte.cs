using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown Lte dataset.
    /// </summary>
    public class TraceCollectionAccessLte : TraceCollectionAccess<ITraceCollectionLte, ITraceCollectionTableLte>, ITraceCollectionAccessLte
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessLte(ITraceCollectionLte aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableLte CreateTraceCollectionTable()
        {
            return new TraceCollectionTableLte(_traceCollection);
        }
    }
}
