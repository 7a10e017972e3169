/*
 * Read-only view of a device memory snapshot: device info, free memory, measurement-set count and
 * database type.
 */
namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    public interface IDeviceMemory: IDatabaseBase
    {
        IDevicePartInfo DeviceInfo { get; }

        int FreeMemory { get; }

        DatabaseType DatabaseType { get; }

        int NoOfMeasurementSets { get; } 
    }
}
