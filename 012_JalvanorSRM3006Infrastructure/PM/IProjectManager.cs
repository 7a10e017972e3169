using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.PM.Interfaces
{
    /// <summary>
    /// The object model's project: the measurements it holds and the memory of the device.
    /// </summary>
    public interface IProjectManager
    {
        IDatabaseBase Database { get; }

        IDeviceMemory DeviceMemory { get; }
    }
}
