using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// Noise suppression: on or off, and its factor.
    /// </summary>
    public interface INoiseCapData : ITryParsePattern
    {
        /// <summary>
        /// Factor of the noise suppression (not negative).
        /// </summary>
        int NoiseCapFactor { get; }

        bool NoiseCap { get; }

        void SetNoiseCap(int factor, bool isNoiseCap);

        bool TrySetNoiseCap(int factor, bool isNoiseCap);
    }
}
