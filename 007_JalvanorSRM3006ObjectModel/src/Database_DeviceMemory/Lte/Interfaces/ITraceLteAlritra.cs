using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces
{
    /// <summary>
    /// LTE trace. Analog is null when the band pass value could not be computed, which happens when
    /// the lowest input level is below -57 dBm, so callers must check it before use.
    /// </summary>
    public interface ITraceLteAlritra : ITraceBase<ITraceLteValueAlritra>, ITraceBaseGeneric<float, ITraceLteValueAlritra>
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
