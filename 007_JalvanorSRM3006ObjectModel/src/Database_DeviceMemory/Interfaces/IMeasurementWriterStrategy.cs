using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    /// <summary>
    /// Strategy contract that writes one submeasurement and returns a bool result.
    /// </summary>
    public interface IMeasurementWriterStrategy
    {
        bool WriteSubMeasurement(ISubMeasurementAlritra sub);
    }
}
