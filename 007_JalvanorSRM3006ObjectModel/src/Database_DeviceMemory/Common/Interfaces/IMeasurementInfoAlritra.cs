using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Index information of a stored measurement: the entry data plus comment, serial number and
    /// the number of its sub-measurements.
    /// </summary>
    public interface IMeasurementInfoAlritra : IInfoBase, ITryParsePattern, ICloneable, IEquatable<IMeasurementInfoAlritra>
    {
        /// <summary>
        /// Text comment of the measurement.
        /// </summary>
        string Comment { get; }

        /// <summary>
        /// Serial number of the device that stored the measurement.
        /// </summary>
        string DeviceSerialNumber { get; }

        /// <summary>
        /// Number of sub-measurements (subindices 1 to n).
        /// </summary>
        int NumberSubindices { get; }

        /// <summary>
        /// Whether a voice comment is stored with the measurement.
        /// </summary>
        bool VoiceCommentAvailable { get; }

        /// <summary>
        /// Whether GPS data is stored with the measurement.
        /// </summary>
        bool GpsDataAvailable { get; }
    }
}
