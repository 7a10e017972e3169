using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// The screenshots of a device memory; one screenshot per index.
    /// </summary>
    [Serializable]
    public class ScreenshotCollection : DeviceMemoryCollection<IMeasurementNewScreenshotAlritra>, IScreenshotCollection
    {
    }
}
