using System;
using Jalvanor.SRM3006.ObjectModel.Common;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G
{
    /// <summary>
    /// Per-transmitter 5G NR parameters; equality and cloning are needed for the same reasons as
    /// for the LTE values.
    /// </summary>
    public interface ITraceCommonValueN5GAlritra : ICloneable, IEquatable<ITraceCommonValueN5GAlritra>
    {
        /// <summary>
        /// Each assigned change will set isSelectedChanged
        /// </summary>
        bool IsSelected { get; }
        /// <summary>
        /// Transmitter cell id.
        /// </summary>
        short CellId { get; }
        /// <summary>
        /// LTE: Counts Phich
        /// </summary>
        short NoOfAntennas { get; }
    }
}
