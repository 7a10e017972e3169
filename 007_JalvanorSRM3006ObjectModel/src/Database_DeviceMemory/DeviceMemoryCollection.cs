/*
 * Keeps the measurements or the screenshots of a device memory, allows at most one item per
 * measurement index, and raises the read events for them with the collection as sender.
 * DeviceMemory subscribes to both events of its two collections and raises them again as its own.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// The measurements or the screenshots of a device memory; one item per index.
    /// </summary>
    [Serializable]
    public class DeviceMemoryCollection<T> : ItemBaseWithRemoveCollection<T>
        where T : IMeasurementNewAlritra
    {
        /// <summary>
        /// The events are not serialized, so a deserialized collection has no listeners until they
        /// subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event DbPartRead InfoSubmeasurementsRead;

        [field: NonSerialized]
        public event DbPartRead SubDataRead;

        /// <summary>
        /// Adds an item; null and a second item with the same index are refused.
        /// </summary>
        public bool TryAdd(T measurement)
        {
            if (measurement == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            // This is a linear scan by measurement index only. The subindex is not compared, so an
            // item with the same index but a different subindex is still refused.
            foreach (T item in this)
            {
                if (item.Info.Index == measurement.Info.Index)
                {
                    LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                    return false;
                }
            }
            Add(measurement);
            // Parent is set only after Add, so it points the item back at the collection that now
            // holds it.
            measurement.Parent = this;
            return true;
        }

        internal void NotifyInfoSubmeasurementsRead(IMeasurementNewAlritra measurement)
        {
            // Copying the delegate to a local first means that a listener removed between the
            // check and the call cannot cause a NullReferenceException.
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
