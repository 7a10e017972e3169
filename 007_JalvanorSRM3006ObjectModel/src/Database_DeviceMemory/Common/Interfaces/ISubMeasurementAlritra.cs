using System;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// One stored dataset (a subindex) of a device memory measurement, with its general data and
    /// common setup. The mode classes add their setup and traces.
    /// </summary>
    public interface ISubMeasurementAlritra : IMeasurementGeneral, ISetupCommonAlritra, IEquatable<ISubMeasurementAlritra>
    {
        /// <summary>
        /// Mode of the class itself; Type may differ when the device reported an unknown mode.
        /// </summary>
        MeasurementTypeAlritra OwnMeasurementType { get; }

        /// <summary>
        /// True once the dataset was read completely from the device.
        /// </summary>
        bool IsSubDataReadAlritra { get; }

        /// <summary>
        /// True when the last read of the dataset was parsed without error.
        /// </summary>
        bool IsSubDataValid { get; set; }

        /// <summary>
        /// False when the index information of this dataset was faulty.
        /// </summary>
        bool IsMeasurementFrameOk { get; set; }

        /// <summary>
        /// The measurement this dataset belongs to, null before it is added to one.
        /// </summary>
        IMeasurementNewAlritra GetParentMeasurement();

        /// <summary>
        /// Removes all traces.
        /// </summary>
        void ClearTraces();
    }
}
