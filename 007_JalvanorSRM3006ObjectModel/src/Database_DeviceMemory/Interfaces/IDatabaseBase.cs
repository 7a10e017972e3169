using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    /// <summary>
    /// A store of measurements and screenshots that is read part by part; the events tell when the
    /// index, the sub-measurement information or the data of a sub-measurement have been read.
    /// </summary>
    public interface IDatabaseBase : IDisposable
    {
        IMeasurementCollection Measurements { get; }

        IScreenshotCollection Screenshots { get; }

        /// <summary>
        /// Removes a screenshot entry from the store.
        /// </summary>
        void RemoveScreenshot(IMeasurementNewScreenshotAlritra screenshot);

        /// <summary>
        /// Raised once the index of all measurements and screenshots was read.
        /// </summary>
        event DbPartRead InfoMeasurementsRead;

        /// <summary>
        /// Raised once the sub-measurement information of a measurement was read.
        /// </summary>
        event DbPartRead InfoSubmeasurementsRead;

        /// <summary>
        /// Raised once the data of a sub-measurement was read.
        /// </summary>
        event DbPartRead SubDataRead;
    }
}
