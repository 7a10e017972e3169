using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// What every device memory entry tells about itself: where it is stored, what it is and
    /// when and how it was stored.
    /// </summary>
    public interface IInfoBase
    {
        /// <summary>
        /// Index and subindex of the entry in the device memory.
        /// </summary>
        IndexInfoAlritra Info { get; }

        /// <summary>
        /// Measurement mode of the entry.
        /// </summary>
        MeasurementTypeAlritra Type { get; }

        /// <summary>
        /// Storing mode of the entry.
        /// </summary>
        StoringMode StoringMode { get; }

        /// <summary>
        /// Storing date and time of the entry.
        /// </summary>
        DateTime StoringDate { get; }
    }
}
