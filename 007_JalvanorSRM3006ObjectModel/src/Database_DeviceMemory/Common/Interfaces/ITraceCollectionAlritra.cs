using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// The traces of a sub-measurement with the sweep data common to them. One trace per trace
    /// type is expected.
    /// </summary>
    public interface ITraceCollectionAlritra<TTrace, TValue> : IItemBase, ITryParsePattern, IMaxCapacity, ICloneable
    {
        /// <summary>
        /// The traces in the order read.
        /// </summary>
        List<TTrace> Traces { get; }

        uint SweepCounter { get; set; }

        long SweepTime { get; set; }

        long AverageProgress { get; set; }

        /// <summary>
        /// Whether a trace of the given type is in the collection.
        /// </summary>
        bool IsTraceAvailable(TraceType traceType);

        /// <summary>
        /// The first trace of the given type; throws ArgumentOutOfRangeException if there is none.
        /// </summary>
        TTrace GetTrace(TraceType traceType);

        void AddTrace(TTrace trace);

        bool TryAddTrace(TTrace trace);

        /// <summary>
        /// Removes all traces and tells the listeners.
        /// </summary>
        void Clear();

        /// <summary>
        /// Removes all traces without telling anyone, used after a failed read.
        /// </summary>
        void ClearAlritra();
    }
}
