/*
 * Base for the per-mode trace collections: it keeps the traces in read order together with the
 * sweep counter, sweep time and average progress shared by them. Traces enter through TryAddTrace,
 * which refuses only null, and are looked up by trace type with IsTraceAvailable and GetTrace.
 * Clone relies on the derived class to supply an empty instance through CreateNew, then copies the
 * sweep values and clones each trace, so the copy keeps the derived class and owns its traces.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Helper;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common
{
    /// <summary>
    /// Traces of a sub-measurement and the sweep data common to them; the mode collections add
    /// their own common values.
    /// </summary>
    [Serializable]
    public abstract class TraceCollectionAlritra<TTrace, TValue> : ItemTryParseBase, ITraceCollectionAlritra<TTrace, TValue>
        where TTrace : class, ITraceBase<TValue>
        where TValue : ITraceBaseValue
    {
        private List<TTrace> _traces = new List<TTrace>();
        private uint _sweepCounter;
        private long _sweepTime;
        private long _averageProgress;

        public List<TTrace> Traces
        {
            get { return _traces; }
        }

        public uint SweepCounter
        {
            get { return _sweepCounter; }
            set { _sweepCounter = value; }
        }

        /// <summary>
        /// Sweep time in ms.
        /// </summary>
        public long SweepTime
        {
            get { return _sweepTime; }
            set { _sweepTime = value; }
        }

        public long AverageProgress
        {
            get { return _averageProgress; }
            set { _averageProgress = value; }
        }

        public bool IsTraceAvailable(TraceType traceType)
        {
            return _traces.Exists(trace => trace.Tracetype == traceType);
        }

        public TTrace GetTrace(TraceType traceType)
        {
            // Find returns the first match or null (a null check that the class constraint on
            // TTrace allows), so with two traces of one type the earlier one is returned.
            TTrace trace = _traces.Find(t => t.Tracetype == traceType);
            if (trace == null)
            {
                throw new ArgumentOutOfRangeException("traceType", traceType, LanguagePicker.Instance.GetValueForID("ID_InvalidValue"));
            }
            return trace;
        }

        public void AddTrace(TTrace trace)
        {
            if (!TryAddTrace(trace))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TryAddTrace(TTrace trace)
        {
            if (trace == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            // No check on trace type is made: a second trace of a type already present is appended
            // as well.
            _traces.Add(trace);
            return true;
        }

        public void Clear()
        {
            // Traces are removed before NotifyItemChanged, so listeners reading the collection
            // during the notification see it already empty.
            ClearAlritra();
            NotifyItemChanged(this, null);
        }

        public void ClearAlritra()
        {
            _traces.Clear();
        }

        public void SetMaxCapacity(int capacity)
        {
            MaxCapacityHelper.SetMaxCapacity(_traces, capacity);
        }

        /// <summary>
        /// Creates an empty collection of the same class for cloning.
        /// </summary>
        protected abstract TraceCollectionAlritra<TTrace, TValue> CreateNew();

        public virtual object Clone()
        {
            // CreateNew keeps the runtime class of the copy; its private fields can still be set
            // here because the copy is a TraceCollectionAlritra with the same type arguments.
            TraceCollectionAlritra<TTrace, TValue> clonedItem = CreateNew();
            clonedItem._sweepCounter = _sweepCounter;
            clonedItem._sweepTime = _sweepTime;
            clonedItem._averageProgress = _averageProgress;
            foreach (TTrace trace in _traces)
            {
                clonedItem._traces.Add((TTrace)trace.Clone());
            }
            return clonedItem;
        }

        public override bool Equals(object obj)
        {
            TraceCollectionAlritra<TTrace, TValue> other = obj as TraceCollectionAlritra<TTrace, TValue>;
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            if (other._sweepCounter != _sweepCounter || other._sweepTime != _sweepTime ||
                other._averageProgress != _averageProgress || other._traces.Count != _traces.Count)
            {
                return false;
            }
            // Traces are compared in order, each through its own Equals, so the same traces in
            // another order count as different.
            for (int i = 0; i < _traces.Count; i++)
            {
                if (!_traces[i].Equals(other._traces[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Count and sweep counter are both compared in Equals, so equal collections get the
            // same hash.
            return _traces.Count ^ _sweepCounter.GetHashCode();
        }
    }
}
