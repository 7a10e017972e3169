using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// The measurements of a device memory; one measurement per index.
    /// </summary>
    [Serializable]
    public class MeasurementCollection : ItemBaseWithRemoveCollection<IMeasurementNewAlritra>, IMeasurementCollection
    {
        [field: NonSerialized]
        public event DbPartRead InfoSubmeasurementsRead;

        [field: NonSerialized]
        public event DbPartRead SubDataRead;

        /// <summary>
        /// Adds a measurement; null and a second measurement with the same index are refused.
        /// </summary>
        public bool TryAdd(IMeasurementNewAlritra measurement)
        {
            if (measurement == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            foreach (IMeasurementNewAlritra item in this)
            {
                if (item.Info.Index == measurement.Info.Index)
                {
                    LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                    return false;
                }
            }
            Add(measurement);
            measurement.Parent = this;
            return true;
        }

        internal void NotifyInfoSubmeasurementsRead(IMeasurementNewAlritra measurement)
        {
            DbPartRead handler = InfoSubmeasurementsRead;
            if (handler != null)
            {
                handler(this, new DbReadingEventArgs(measurement, null));
            }
        }

        internal void NotifySubDataRead(IMeasurementNewAlritra measurement, ISubMeasurementAlritra subMeasurement)
        {
            DbPartRead handler = SubDataRead;
            if (handler != null)
            {
                handler(this, new DbReadingEventArgs(measurement, subMeasurement));
            }
        }
    }
}
