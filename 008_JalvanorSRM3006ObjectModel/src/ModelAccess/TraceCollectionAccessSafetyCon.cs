using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown SafetyCon dataset.
    /// </summary>
    public class TraceCollectionAccessSafetyCon : TraceCollectionAccess<ITraceCollectionSafetyCon, ITraceCollectionTableSafetyCon>, ITraceCollectionAccessSafetyCon
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessSafetyCon(ITraceCollectionSafetyCon aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableSafetyCon CreateTraceCollectionTable()
        {
            return new TraceCollectionTableSafetyCon(_traceCollection);
        }
    }
}
