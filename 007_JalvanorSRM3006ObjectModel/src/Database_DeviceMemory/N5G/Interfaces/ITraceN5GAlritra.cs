using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces
{
    /// <summary>
    /// 5G NR trace. Analog is null when the band pass value could not be computed, so callers must
    /// check it before use.
    /// </summary>
    public interface ITraceN5GAlritra : ITraceBase<ITraceValueN5GAlritra>, ITraceBaseGeneric<float, ITraceValueN5GAlritra>
    {
        /// <summary>
        /// This value is = null, if band pass filter value could not be computed.
        /// <para>This occurs if lowest RRU input level is below -57dBm</para>
        /// </summary>
        IValue_NoiseFlag_Pair Analog { get; }

        /// <summary>
        /// Total level over the trace.
        /// </summary>
        float Total { get; }

        /// <summary>
        /// Value of cmt command LTE:SIGN:RES?
        /// </summary>
        SignalType SignalType { get; }

        /// <summary>
        /// Whether this signal is selected.
        /// </summary>
        bool SignalSelected { get; }
    }
}
