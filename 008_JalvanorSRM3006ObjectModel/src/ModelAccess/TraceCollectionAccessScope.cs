using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown Scope dataset.
    /// </summary>
    public class TraceCollectionAccessScope : TraceCollectionAccess<ITraceCollectionScope, ITraceCollectionTableScope>, ITraceCollectionAccessScope
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessScope(ITraceCollectionScope aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableScope CreateTraceCollectionTable()
        {
            return new TraceCollectionTableScope(_traceCollection);
        }
    }
}
