using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Converts the noise flags read from the device memory into the model's noise flags.
    /// </summary>
    public static class NoiseFlagConvert
    {
        /// <summary>
        /// Gets the model noise flag for a device noise flag.
        /// </summary>
        /// <param name="aNoiseFlagAlritra">noise flag as read from the device</param>
        /// <returns>the same flag in the model</returns>
        public static NoiseFlag GetNoiseFlag(this NoiseFlagsAlritra aNoiseFlagAlritra)
        {
            switch (aNoiseFlagAlritra)
            {
                case NoiseFlagsAlritra.Low:
                    return NoiseFlag.Low;

                case NoiseFlagsAlritra.Ok:
                    return NoiseFlag.Ok;

                default:
                    return NoiseFlag.Unchecked;
            }
        }
    }
}
