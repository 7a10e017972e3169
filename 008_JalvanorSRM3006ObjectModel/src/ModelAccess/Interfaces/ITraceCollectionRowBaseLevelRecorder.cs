/*
 * Describes one row of a level recorder table, the values of all traces at one recording step,
 * each typed as a level recorder trace value rather than a plain trace value, reachable either
 * through a named property per trace or through a lookup by trace type.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The values of all traces of a level recorder dataset at one recording step, as trace values.
    /// </summary>
    public interface ITraceCollectionRowBaseLevelRecorder : ITraceCollectionRowBase, ITraceCollectionRowGeneric<Jalvanor.SRM3006.ObjectModel.Model.TraceValue, ITraceValue, ITraceCollection>
    {
        /// <summary>
        /// One property per trace type, each giving that trace's value at this step.
        /// </summary>
        ITraceValueLevelRecorder Act { get; }
        ITraceValueLevelRecorder Avg { get; }
        ITraceValueLevelRecorder Max { get; }
        ITraceValueLevelRecorder MaxPeak { get; }
        ITraceValueLevelRecorder MaxRMS { get; }
        ITraceValueLevelRecorder Min { get; }
        ITraceValueLevelRecorder MnA { get; }
        ITraceValueLevelRecorder MxA { get; }
        ITraceValueLevelRecorder Peak { get; }
        ITraceValueLevelRecorder RMS { get; }
        ITraceValueLevelRecorder SpA { get; }
        ITraceValueLevelRecorder Std { get; }
        /// <summary>
        /// Picks the value by trace type, for callers that choose the trace at run time rather than
        /// by property name.
        /// </summary>
        ITraceValueLevelRecorder getValue(TraceTypes aTraceType);
    }
}

