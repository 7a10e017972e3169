using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// The memory of the connected device: its measurements and screenshots as read so far, and
    /// the device data. The events of the two collections are passed on as the events of the
    /// device memory, so a listener gets them all in one place.
    /// </summary>
    [Serializable]
    public class DeviceMemory : ItemTryParseBase, IDeviceMemoryInternal
    {
        private readonly MeasurementCollection _measurements = new MeasurementCollection();
        private readonly ScreenshotCollection _screenshots = new ScreenshotCollection();
        private string _serialNumber = string.Empty;
        private string _model = string.Empty;
        private DateTime _calibrationDate = new DateTime(2000, 1, 1);
        private int _freeMemory = -2;
        private bool _isDisposed;

        [field: NonSerialized]
        public event DbPartRead InfoMeasurementsRead;

        [field: NonSerialized]
        public event DbPartRead InfoSubmeasurementsRead;

        [field: NonSerialized]
        public event DbPartRead SubDataRead;

        public DeviceMemory()
        {
            _measurements.InfoSubmeasurementsRead += OnInfoSubmeasurementsRead;
            _measurements.SubDataRead += OnSubDataRead;
            _screenshots.InfoSubmeasurementsRead += OnInfoSubmeasurementsRead;
            _screenshots.SubDataRead += OnSubDataRead;
        }

        #region IDeviceMemory

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        public string Model
        {
            get { return _model; }
        }

        public DateTime CalibrationDate
        {
            get { return _calibrationDate; }
        }

        /// <summary>
        /// Free memory of the device; -2 until it is set.
        /// </summary>
        public int FreeMemory
        {
            get { return _freeMemory; }
        }

        public IMeasurementCollection Measurements
        {
            get { return _measurements; }
        }

        public IScreenshotCollection Screenshots
        {
            get { return _screenshots; }
        }

        public void RemoveScreenshot(IMeasurementNewScreenshotAlritra screenshot)
        {
            _screenshots.Remove(screenshot);
        }

        public bool TrySetDeviceInfo(string serialNumber, string model, DateTime calDate)
        {
            if (serialNumber == null || model == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _serialNumber = serialNumber;
            _model = model;
            _calibrationDate = calDate;
            return true;
        }

        /// <summary>
        /// Values below -2 are refused (-2: not set, -1: reading not finished).
        /// </summary>
        public bool TrySetFreeMemory(int freeMemory)
        {
            if (freeMemory < -2)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _freeMemory = freeMemory;
            return true;
        }

        #endregion

        #region read notifications

        /// <summary>
        /// Tells the listeners that the index of the device memory has been read.
        /// </summary>
        internal void NotifyInfoMeasurementsRead()
        {
            DbPartRead handler = InfoMeasurementsRead;
            if (handler != null)
            {
                handler(this, new DbReadingEventArgs(null, null));
            }
        }

        /// <summary>
        /// Tells the listeners that the sub-measurement information of a measurement or
        /// screenshot has been read.
        /// </summary>
        internal void NotifyInfoSubmeasurementsRead(IMeasurementNewAlritra measurement)
        {
            if (measurement is IMeasurementNewScreenshotAlritra)
            {
                _screenshots.NotifyInfoSubmeasurementsRead(measurement);
            }
            else
            {
                _measurements.NotifyInfoSubmeasurementsRead(measurement);
            }
        }

        /// <summary>
        /// Tells the listeners that the data of a sub-measurement has been read.
        /// </summary>
        internal void NotifySubDataRead(IMeasurementNewAlritra measurement, ISubMeasurementAlritra subMeasurement)
        {
            if (measurement is IMeasurementNewScreenshotAlritra)
            {
                _screenshots.NotifySubDataRead(measurement, subMeasurement);
            }
            else
            {
                _measurements.NotifySubDataRead(measurement, subMeasurement);
            }
        }

        private void OnInfoSubmeasurementsRead(object sender, DbReadingEventArgs args)
        {
            DbPartRead handler = InfoSubmeasurementsRead;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        private void OnSubDataRead(object sender, DbReadingEventArgs args)
        {
            DbPartRead handler = SubDataRead;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        #endregion

        /// <summary>
        /// Detaches the collections and drops the entries and the voice comments read.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
            _measurements.InfoSubmeasurementsRead -= OnInfoSubmeasurementsRead;
            _measurements.SubDataRead -= OnSubDataRead;
            _screenshots.InfoSubmeasurementsRead -= OnInfoSubmeasurementsRead;
            _screenshots.SubDataRead -= OnSubDataRead;
            foreach (IMeasurementNewAlritra measurement in _measurements)
            {
                if (measurement.VoiceCommentSoundData != null)
                {
                    measurement.VoiceCommentSoundData.Dispose();
                    measurement.VoiceCommentSoundData = null;
                }
            }
            _measurements.ClearAlritra();
            _screenshots.ClearAlritra();
        }
    }
}
