using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// The measurements of a device memory; one measurement per index.
    /// </summary>
    [Serializable]
    public class MeasurementCollection : DeviceMemoryCollection<IMeasurementNewAlritra>, IMeasurementCollection
    {
    }
}
