using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of a shown LevelRecorder dataset.
    /// </summary>
    public class TraceCollectionAccessLevelRecorder : TraceCollectionAccess<ITraceCollectionLevelRecorder, ITraceCollectionTableLevelRecorder>, ITraceCollectionAccessLevelRecorder
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        public TraceCollectionAccessLevelRecorder(ITraceCollectionLevelRecorder aTraceCollection)
            : base(aTraceCollection)
        {
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected override ITraceCollectionTableLevelRecorder CreateTraceCollectionTable()
        {
            return new TraceCollectionTableLevelRecorder(_traceCollection);
        }
    }
}
