using System;
using Jalvanor.SRM3006.ObjectModel.Common;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte
{
    /// <summary>
    /// Per-transmitter LTE parameters. Equality and cloning are needed because the values are
    /// compared and copied between lists.
    /// </summary>
    public interface ITraceCommonLteValueAlritra : ICloneable, IEquatable<ITraceCommonLteValueAlritra>
    {
        /// <summary>
        /// Each assigned change will set isSelectedChanged
        /// </summary>
        bool IsSelected { get; }
        /// <summary>
        /// Transmitter cell id.
        /// </summary>
        short CellId { get; }
        //byte[] noOfAntennasOrCellId or Phich(26):
        //Phich counts like a cellId (if LTE)
        //NB(27-28)+extraNB(29-30) = noOfAntennas(if LTE)
        short NoOfAntennas { get; }
    }
}
