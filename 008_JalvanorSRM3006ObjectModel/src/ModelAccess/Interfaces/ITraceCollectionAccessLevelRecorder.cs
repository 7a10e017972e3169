using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Access to the traces of a shown LevelRecorder dataset.
    /// </summary>
    public interface ITraceCollectionAccessLevelRecorder : ITraceCollectionAccess
    {
        /// <summary>
        /// The traces
        /// </summary>
        new ITraceCollectionLevelRecorder TraceCollection { get; }

        /// <summary>
        /// The traces as a table, one row per trace index
        /// </summary>
        ITraceCollectionTableLevelRecorder TraceCollectionTable { get; }
    }
}
