using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// One trace of a sub-measurement: its type, the overdriven flag and its values.
    /// </summary>
    public interface ITraceBase<TValue> : ITryParsePattern, IMaxCapacity, ICloneable
        where TValue : ITraceBaseValue
    {
        TraceType Tracetype { get; }

        bool Overdriven { get; }

        List<TValue> TraceValues { get; }

        void AddValue(TValue value);

        bool TryAddValue(TValue value);
    }
}
