using System.Drawing;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces
{
    /// <summary>
    /// The dataset of a screenshot entry: the image read from the device.
    /// </summary>
    public interface ISubMeasurementScreenshotAlritra : ISubMeasurementAlritra
    {
        /// <summary>
        /// The screenshot, null until it is read.
        /// </summary>
        Image Screenshot { get; }

        /// <summary>
        /// Stores the image read from the device; null is refused.
        /// </summary>
        bool TrySetScreenshot(Image image);
    }
}
