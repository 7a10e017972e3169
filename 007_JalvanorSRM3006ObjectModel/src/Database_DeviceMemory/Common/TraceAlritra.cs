/*
 * Holds one trace read from the device memory: the trace type and overdriven flag are fixed at
 * construction, and values are appended one by one through TryAddValue, which refuses only null.
 * AddValue wraps TryAddValue and turns a refusal into an ArgumentException carrying LastError.
 * Clone and Equals both walk the value list, so a copy gets each value cloned and equality depends
 * on every value in order.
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
    /// A trace: type, overdriven flag and values in the order read.
    /// </summary>
    [Serializable]
    public class TraceAlritra<TValue> : ItemTryParseBase, ITraceBase<TValue>
        where TValue : ITraceBaseValue
    {
        private readonly TraceType _tracetype;
        private readonly bool _overdriven;
        /// <summary>
        /// Not readonly so that Clone can give the copy its own list; the getter hands out this
        /// same list, so callers holding it see and make changes directly.
        /// </summary>
        private List<TValue> _traceValues = new List<TValue>();

        public TraceAlritra(TraceType traceType, bool overdriven)
        {
            _tracetype = traceType;
            _overdriven = overdriven;
        }

        public TraceType Tracetype
        {
            get { return _tracetype; }
        }

        public bool Overdriven
        {
            get { return _overdriven; }
        }

        public List<TValue> TraceValues
        {
            get { return _traceValues; }
        }

        public void AddValue(TValue value)
        {
            if (!TryAddValue(value))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TryAddValue(TValue value)
        {
            if (value == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _traceValues.Add(value);
            return true;
        }

        public void SetMaxCapacity(int capacity)
        {
            MaxCapacityHelper.SetMaxCapacity(_traceValues, capacity);
        }

        /// <summary>
        /// Copies the trace and each of its values.
        /// </summary>
        public virtual object Clone()
        {
            TraceAlritra<TValue> clonedItem = (TraceAlritra<TValue>)MemberwiseClone();
            // Without a new list the copy would share values with the original, since
            // MemberwiseClone copies only the list reference; sizing it to Count avoids regrowth
            // while filling.
            clonedItem._traceValues = new List<TValue>(_traceValues.Count);
            foreach (TValue value in _traceValues)
            {
                clonedItem._traceValues.Add((TValue)value.Clone());
            }
            return clonedItem;
        }

        public override bool Equals(object obj)
        {
            TraceAlritra<TValue> other = obj as TraceAlritra<TValue>;
            // The exact type check keeps a trace from equalling an instance of a derived trace
            // class even when all fields match.
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            if (other._tracetype != _tracetype || other._overdriven != _overdriven ||
                other._traceValues.Count != _traceValues.Count)
            {
                return false;
            }
            for (int i = 0; i < _traceValues.Count; i++)
            {
                // Values are compared pairwise by position, so the same values in another order
                // make two traces unequal.
                if (!_traceValues[i].Equals(other._traceValues[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Uses only fields that Equals also compares, so equal traces always hash alike.
            return _tracetype.GetHashCode() ^ _traceValues.Count;
        }
    }
}
