using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces
{
    /// <summary>
    /// Reference level and range of the y axis.
    /// </summary>
    public interface IYDataAlritra : ITryParsePattern
    {
        float YRef { get; }

        /// <summary>
        /// Range of the y axis in dB (greater than 0).
        /// </summary>
        float YRange { get; }

        void SetYData(float yRef, float yRange);

        bool TrySetYData(float yRef, float yRange);
    }
}
