using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// The screenshots of a device memory; one screenshot per index.
    /// </summary>
    [Serializable]
    public class ScreenshotCollection : ItemBaseWithRemoveCollection<IMeasurementNewScreenshotAlritra>, IScreenshotCollection
    {
        [field: NonSerialized]
        public event DbPartRead InfoSubmeasurementsRead;

        [field: NonSerialized]
        public event DbPartRead SubDataRead;

        /// <summary>
        /// Adds a screenshot; null and a second screenshot with the same index are refused.
        /// </summary>
        public bool TryAdd(IMeasurementNewScreenshotAlritra screenshot)
        {
            if (screenshot == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            foreach (IMeasurementNewScreenshotAlritra item in this)
            {
                if (item.Info.Index == screenshot.Info.Index)
                {
                    LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                    return false;
                }
            }
            Add(screenshot);
            screenshot.Parent = this;
            return true;
        }

        internal void NotifyInfoSubmeasurementsRead(IMeasurementNewAlritra screenshot)
        {
            DbPartRead handler = InfoSubmeasurementsRead;
            if (handler != null)
            {
                handler(this, new DbReadingEventArgs(screenshot, null));
            }
        }

        internal void NotifySubDataRead(IMeasurementNewAlritra screenshot, ISubMeasurementAlritra subMeasurement)
        {
            DbPartRead handler = SubDataRead;
            if (handler != null)
            {
                handler(this, new DbReadingEventArgs(screenshot, subMeasurement));
            }
        }
    }
}
