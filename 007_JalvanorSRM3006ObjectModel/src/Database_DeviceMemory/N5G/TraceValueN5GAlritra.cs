/*
 * Wraps one float level of a 5G NR trace. The constructor hands the value straight to the base
 * value class, which holds it, and this type adds no data of its own.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G
{
    /// <summary>
    /// A level of a 5G NR trace.
    /// </summary>
    [Serializable]
    public class TraceValueN5GAlritra : TraceValueAlritra, ITraceValueN5GAlritra
    {
        public TraceValueN5GAlritra(float value)
            : base(value)
        {
        }
    }
}
