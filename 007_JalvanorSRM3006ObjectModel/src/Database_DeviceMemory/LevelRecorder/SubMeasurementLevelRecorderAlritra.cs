/*
 * Holds one level recorder dataset, made up of its setup values and its trace collection, on top
 * of the sub-measurement base. The noise suppression and y axis values live in owned NoiseCapData
 * and YDataAlritra objects, and this class passes on their checks and error messages; the other
 * setup values are checked here. Each Set method calls its Try counterpart and throws an
 * ArgumentException with LastError when the value is refused. A refused Try call leaves the stored
 * values unchanged.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder
{
    /// <summary>
    /// Level recorder sub-measurement: setup and traces of one value each.
    /// </summary>
    [Serializable]
    public class SubMeasurementLevelRecorderAlritra : SubMeasurementAlritra, ISubMeasurementLevelRecorderInternal
    {
        private ITraceCollectionLevelRecorderAlritra _traceCollection;
        /// <summary>
        /// Owned by this object and replaced by copies in Clone, so the setters of a clone never
        /// change the source's parts.
        /// </summary>
        private NoiseCapData _noiseCapData = new NoiseCapData();
        private YDataAlritra _yData = new YDataAlritra();
        private double _frequencyCenter;
        private double _rbw;
        private OnOff _vbwmode = OnOff.Off;
        private double _vbw;
        private double _rmSavgTime;

        public SubMeasurementLevelRecorderAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            // The new trace collection gets this object as Parent, so it refers back to the
            // dataset that owns it.
            _traceCollection = new TraceCollectionLevelRecorderAlritra();
            _traceCollection.Parent = this;
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.LevelRecorder; }
        }

        public ITraceCollectionLevelRecorderAlritra TraceCollection
        {
            get { return _traceCollection; }
        }

        /// <summary>
        /// The explicit implementation of the internal interface lets code holding that interface
        /// replace the collection. The setter stores the object as given and does not change its
        /// Parent.
        /// </summary>
        ITraceCollectionLevelRecorderAlritra ISubMeasurementLevelRecorderInternal.TraceCollection
        {
            get { return _traceCollection; }
            set { _traceCollection = value; }
        }

        YDataAlritra ISubMeasurementLevelRecorderInternal.YData
        {
            get { return _yData; }
            set { _yData = value; }
        }

        NoiseCapData ISubMeasurementLevelRecorderInternal.Noisecapdata
        {
            get { return _noiseCapData; }
            set { _noiseCapData = value; }
        }

        #region setup

        public double FrequencyCenter
        {
            get { return _frequencyCenter; }
        }

        public void SetFrequencyCenter(double fcent)
        {
            if (!TrySetFrequencyCenter(fcent))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// A negative center frequency is refused.
        /// </summary>
        public bool TrySetFrequencyCenter(double fcent)
        {
            // 0 is accepted; only values below 0 are refused, which puts a localized message in
            // LastError and keeps the old value.
            if (fcent < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _frequencyCenter = fcent;
            return true;
        }

        public double Rbw
        {
            get { return _rbw; }
        }

        public void SetRbw(double rbw)
        {
            if (!TrySetRbw(rbw))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// A resolution bandwidth that is not greater than 0 is refused.
        /// </summary>
        public bool TrySetRbw(double rbw)
        {
            // !(rbw > 0) refuses 0 and NaN as well as negative values; for example, 0 is refused
            // while 0.001 is stored.
            if (!(rbw > 0))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _rbw = rbw;
            return true;
        }

        public OnOff Vbwmode
        {
            get { return _vbwmode; }
        }

        public double Vbw
        {
            get { return _vbw; }
        }

        public void SetVbw(OnOff mode, double vbw)
        {
            if (!TrySetVbw(mode, vbw))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// A negative VBW is refused.
        /// </summary>
        public bool TrySetVbw(OnOff mode, double vbw)
        {
            // Only the value is checked. Mode and value are stored together, so a refused call
            // also keeps the old mode, and a VBW of 0 is accepted.
            if (vbw < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _vbwmode = mode;
            _vbw = vbw;
            return true;
        }

        public double RmSavgTime
        {
            get { return _rmSavgTime; }
        }

        public void SetRmSavgTime(double rmSavgTime)
        {
            if (!TrySetRmSavgTime(rmSavgTime))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// A negative averaging time is refused.
        /// </summary>
        public bool TrySetRmSavgTime(double rmSavgTime)
        {
            if (rmSavgTime < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _rmSavgTime = rmSavgTime;
            return true;
        }

        public int NoiseCapFactor
        {
            // Reads through to the owned NoiseCapData, so it follows whatever object the internal
            // setter put there.
            get { return _noiseCapData.NoiseCapFactor; }
        }

        public bool NoiseCap
        {
            get { return _noiseCapData.NoiseCap; }
        }

        public void SetNoiseCap(int factor, bool isNoiseCap)
        {
            if (!TrySetNoiseCap(factor, isNoiseCap))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetNoiseCap(int factor, bool isNoiseCap)
        {
            if (_noiseCapData.TrySetNoiseCap(factor, isNoiseCap))
            {
                return true;
            }
            // The error message is copied from the owned object, so callers read it from this
            // dataset's LastError, as with the other setters.
            LastError = _noiseCapData.GetLastError();
            return false;
        }

        public float YRef
        {
            get { return _yData.YRef; }
        }

        public float YRange
        {
            // A dataset on which SetYData has never been called reports the YDataAlritra default
            // range of 100.
            get { return _yData.YRange; }
        }

        public void SetYData(float yRef, float yRange)
        {
            if (!TrySetYData(yRef, yRange))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetYData(float yRef, float yRange)
        {
            if (_yData.TrySetYData(yRef, yRange))
            {
                return true;
            }
            // Follows the same pattern as TrySetNoiseCap: YDataAlritra refuses a range not greater
            // than 0 and a NaN reference, and its message becomes this object's LastError.
            LastError = _yData.GetLastError();
            return false;
        }
        #endregion

        public override void ClearTraces()
        {
            // Empties the collection in place, so the collection object and its Parent link stay.
            _traceCollection.Clear();
        }

        protected override ISubMeasurementAlritra CreateNew()
        {
            // Returns a fresh dataset with the same index info and device serial number, but with
            // the default setup and no traces.
            return new SubMeasurementLevelRecorderAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            SubMeasurementLevelRecorderAlritra clonedItem = (SubMeasurementLevelRecorderAlritra)base.Clone();
            clonedItem._noiseCapData = (NoiseCapData)_noiseCapData.Clone();
            clonedItem._yData = (YDataAlritra)_yData.Clone();
            // The scalar setup fields are copied explicitly, so the result holds them whatever
            // base.Clone copied.
            clonedItem._frequencyCenter = _frequencyCenter;
            clonedItem._rbw = _rbw;
            clonedItem._vbwmode = _vbwmode;
            clonedItem._vbw = _vbw;
            clonedItem._rmSavgTime = _rmSavgTime;
            // The traces are cloned and their collection is pointed at the clone, so the copy does
            // not refer back to the source dataset.
            clonedItem._traceCollection = (ITraceCollectionLevelRecorderAlritra)_traceCollection.Clone();
            clonedItem._traceCollection.Parent = clonedItem;
            return clonedItem;
        }

        public override bool Equals(ISubMeasurementAlritra other)
        {
            // The other object must be a SubMeasurementLevelRecorderAlritra and pass the base
            // comparison before any setup field is compared.
            SubMeasurementLevelRecorderAlritra theOther = other as SubMeasurementLevelRecorderAlritra;
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            // Doubles and floats are compared with Equals, so NaN values match each other; the
            // owned parts and the traces use their own Equals.
            return theOther._noiseCapData.Equals(_noiseCapData) && theOther._yData.Equals(_yData) &&
                   theOther._frequencyCenter.Equals(_frequencyCenter) && theOther._rbw.Equals(_rbw) &&
                   theOther._vbwmode == _vbwmode && theOther._vbw.Equals(_vbw) &&
                   theOther._rmSavgTime.Equals(_rmSavgTime) && theOther._traceCollection.Equals(_traceCollection);
        }
    }
}
