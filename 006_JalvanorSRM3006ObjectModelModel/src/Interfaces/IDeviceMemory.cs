namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Read-only view of device memory status and stored-measurement count.
    /// </summary>
    public interface IDeviceMemory: IDatabaseBase
    {
        IDevicePartInfo DeviceInfo { get; }
        int FreeMemory { get; }
        int NoOfMeasurementSets { get; } 
    }
}
