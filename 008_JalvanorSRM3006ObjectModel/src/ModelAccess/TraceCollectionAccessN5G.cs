using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown N5G dataset.
    /// </summary>
    public class TraceCollectionAccessN5G : TraceCollectionAccess<ITraceCollectionN5G, ITraceCollectionTableN5G>, ITraceCollectionAccessN5G
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessN5G(ITraceCollectionN5G aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableN5G CreateTraceCollectionTable()
        {
            return new TraceCollectionTableN5G(_traceCollection);
        }
    }
}
