using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces
{
    /// <summary>
    /// A screenshot entry of the device memory index. It holds one sub-measurement (subindex 1)
    /// with the image.
    /// </summary>
    public interface IMeasurementNewScreenshotAlritra : IMeasurementNewAlritra
    {
        /// <summary>
        /// The screenshot sub-measurements added so far (one, subindex 1).
        /// </summary>
        new IList<ISubMeasurementScreenshotAlritra> SubMeasurementsAlritra { get; }
    }
}
