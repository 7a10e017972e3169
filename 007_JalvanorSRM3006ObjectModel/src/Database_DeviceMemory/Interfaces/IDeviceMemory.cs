using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    /// <summary>
    /// Interface für Geräteinformationen
    /// </summary>
    public interface IDeviceMemory: IDatabaseBase
    {
        /// <summary>
        /// Serial number of the device
        /// </summary>
        string SerialNumber { get;}
        /// <summary>
        /// Device type
        /// </summary>
        string Model { get; }
        /// <summary>
        /// Last Calibration date of the device
        /// </summary>
        DateTime CalibrationDate { get; }
        /// <summary>
        /// Size of free memory of the device, report after all writing processes.
        /// <value>-2 device not set</value>
        /// <value>-1 reading memory number not finished</value>
        /// </summary>
        int FreeMemory { get; } 
    }

    /// <summary>
    /// Interface for internal methods of DeviceMemory
    /// Settings of internal values will be performed by Command Execution
    /// </summary>
    internal interface IDeviceMemoryInternal : IDeviceMemory
    {
        /// <summary>
        /// Set serialnumber, model and caldate of device
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="model"></param>
        /// <param name="calDate"></param>
        /// <returns>True if assignment was ok</returns>
        bool TrySetDeviceInfo(string serialNumber, string model, DateTime calDate);

        /// <summary>
        /// Set the size of remaining memory; Done by Command Execution Class only
        /// </summary>
        /// <param name="freeMemory"></param>
        /// <returns>True if assignment was ok</returns>
        bool TrySetFreeMemory(int freeMemory);
    }
}
