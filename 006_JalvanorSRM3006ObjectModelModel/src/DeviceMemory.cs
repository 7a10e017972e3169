/*
 * Holds a fixed snapshot of a device's memory state: the device part info, free memory and the
 * number of measurement sets. It is filled either from explicit values or from a stored
 * device-memory record, and is tagged as DatabaseType.DeviceMemory through the base constructor.
 * All three fields are read-only after construction.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class DeviceMemory : DatabaseBase, IDeviceMemory
    {
        private readonly IDevicePartInfo _devicePartInfo;
        private readonly int _freeMemory;
        private readonly int _noOfMeasurementSets;

        public DeviceMemory(IDevicePartInfo aDevicePartInfo, int aFreeMemory, int aNoOfMeasurementSets) : base(DatabaseType.DeviceMemory)
        {
            _devicePartInfo = aDevicePartInfo;
            _freeMemory = aFreeMemory;
            _noOfMeasurementSets = aNoOfMeasurementSets;
        }

        public DeviceMemory(ObjectModel.Database_DeviceMemory.Interfaces.IDeviceMemory aDeviceMemory)
            : base(DatabaseType.DeviceMemory)
        {
            _devicePartInfo = new DevicePartInfo(aDeviceMemory.Model, aDeviceMemory.SerialNumber,
                                                 aDeviceMemory.CalibrationDate);
            _freeMemory = aDeviceMemory.FreeMemory;
            // Only the count of measurements at construction time is kept, so later changes to the
            // record's Measurements do not show up here.
            _noOfMeasurementSets = aDeviceMemory.Measurements.Count;
        }

        #region IDeviceMemory Members

        public IDevicePartInfo DeviceInfo
        {
            get { return _devicePartInfo; }
        }

        public int FreeMemory
        {
            get { return _freeMemory; }
        }

        public int NoOfMeasurementSets
        {
            get { return _noOfMeasurementSets; }
        }

        #endregion
    }
}
