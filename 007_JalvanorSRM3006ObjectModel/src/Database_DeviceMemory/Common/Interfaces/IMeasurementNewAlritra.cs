using System.Collections.Generic;
using System.IO;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// A measurement of the device memory index (subindex 0) and the sub-measurements read for it.
    /// </summary>
    public interface IMeasurementNewAlritra : IMeasurementGeneral
    {
        /// <summary>
        /// The sub-measurements added so far, ordered by subindex.
        /// </summary>
        IList<ISubMeasurementAlritra> SubMeasurementsAlritra { get; }

        /// <summary>
        /// True once the index information of all sub-measurements was read.
        /// </summary>
        bool IsInfoSubMeasurementsRead { get; set; }

        /// <summary>
        /// False when the index information of this measurement was faulty.
        /// </summary>
        bool IsMeasurementFrameOk { get; set; }

        /// <summary>
        /// True once the voice comment was read from the device.
        /// </summary>
        bool IsVoiceCommentRead { get; set; }

        /// <summary>
        /// Sound data of the voice comment, null until it is read.
        /// </summary>
        Stream VoiceCommentSoundData { get; set; }

        /// <summary>
        /// The sub-measurement with the given subindex, null if it is not read yet.
        /// </summary>
        ISubMeasurementAlritra GetSubmeasurement(int subindex);

        /// <summary>
        /// Adds a sub-measurement; throws ArgumentException if it is refused.
        /// </summary>
        void AddSubmeasurement(ISubMeasurementAlritra subMeasurement);

        /// <summary>
        /// Adds a sub-measurement of this measurement (same index, subindex 0 to NumberSubindices).
        /// One with the same subindex is replaced.
        /// </summary>
        bool TryAddSubmeasurement(ISubMeasurementAlritra subMeasurement);
    }
}
