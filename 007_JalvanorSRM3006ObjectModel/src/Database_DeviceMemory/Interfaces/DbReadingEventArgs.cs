using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    /// <summary>
    /// The measurement and sub-measurement a read part belongs to; either may be null when the
    /// part concerns the whole store.
    /// </summary>
    public class DbReadingEventArgs : EventArgs
    {
        private readonly IMeasurementNewAlritra _measurement;
        private readonly ISubMeasurementAlritra _subMeasurement;

        public DbReadingEventArgs(IMeasurementNewAlritra measurement, ISubMeasurementAlritra subMeasurement)
        {
            _measurement = measurement;
            _subMeasurement = subMeasurement;
        }

        public IMeasurementNewAlritra Measurement
        {
            get { return _measurement; }
        }

        public ISubMeasurementAlritra SubMeasurement
        {
            get { return _subMeasurement; }
        }
    }
}
