/*
 * Holds the setup and traces of one spectrum dataset: frequency range, resolution and video
 * bandwidth, averaging, y-axis scale, and a trace collection whose Parent is this object. Each
 * TrySet method checks its input and, on refusal, keeps the old value, puts a localized message in
 * LastError and returns false. The Set wrappers turn that refusal into an ArgumentException. Clone
 * and Equals extend the base versions with this class's own fields and a cloned or compared trace
 * collection.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum
{
    /// <summary>
    /// Spectrum sub-measurement; also the fallback object for datasets of unknown mode.
    /// </summary>
    [Serializable]
    public class SubMeasurementSpectrumAlritra : SubMeasurementAlritra, ISubMeasurementSpectrumAlritra
    {
        /// <summary>
        /// Created in the constructor with Parent set to this object; Clone replaces it with a
        /// cloned collection re-parented to the clone.
        /// </summary>
        private ITraceCollectionSpectrumAlritra _traceCollection;
        /// <summary>
        /// Averaging and y-axis settings live in these containers. The setters delegate to them,
        /// and on refusal they copy the container's own error text into LastError.
        /// </summary>
        private AveragingMethodAlritra _avgMethod = new AveragingMethodAlritra();
        private YDataAlritra _yData = new YDataAlritra();
        private double _frequencyMin;
        private double _frequencyMax;
        private double _rbw;
        /// <summary>
        /// Until TrySetVbw is called the video bandwidth reads as Off with value 0.
        /// </summary>
        private OnOff _vbwmode = OnOff.Off;
        private double _vbw;

        /// <summary>
        /// The base constructor sets Type from OwnMeasurementType, so a new instance is already
        /// typed Spectrum before the trace collection is attached here.
        /// </summary>
        public SubMeasurementSpectrumAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            _traceCollection = new TraceCollectionSpectrumAlritra();
            _traceCollection.Parent = this;
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.Spectrum; }
        }

        public ITraceCollectionSpectrumAlritra TraceCollection
        {
            get { return _traceCollection; }
        }

        #region setup

        public double FrequencyMin
        {
            get { return _frequencyMin; }
        }

        public double FrequencyMax
        {
            get { return _frequencyMax; }
        }

        /// <summary>
        /// Both bounds are checked together and stored together, so a refused call changes neither.
        /// For example, (0, 3e9) and (100, 100) pass, while (-1, 10) and (100, 50) are refused with
        /// ID_InvalidValue.
        /// </summary>
        public bool TrySetFrequencyRange(double frequencyMin, double frequencyMax)
        {
            if (frequencyMin < 0 || frequencyMax < frequencyMin)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _frequencyMin = frequencyMin;
            _frequencyMax = frequencyMax;
            return true;
        }

        public double Rbw
        {
            get { return _rbw; }
        }

        /// <summary>
        /// The test is written as !(rbw &gt; 0), so zero, negative values and NaN are all refused.
        /// </summary>
        public bool TrySetRbw(double rbw)
        {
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

        /// <summary>
        /// A bandwidth of 0 is accepted. The mode is stored only when the value passes, so mode and
        /// value always change together.
        /// </summary>
        public bool TrySetVbw(OnOff mode, double vbw)
        {
            if (vbw < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _vbwmode = mode;
            _vbw = vbw;
            return true;
        }

        public AvgMethod AvgMethod
        {
            get { return _avgMethod.AvgMethod; }
        }

        public int TimeAvg
        {
            get { return _avgMethod.TimeAvg; }
        }

        public int NumberAverage
        {
            get { return _avgMethod.NumberAverage; }
        }

        /// <summary>
        /// Same rule as TrySetAveraging, but a refusal throws an ArgumentException carrying the
        /// LastError text instead of returning false.
        /// </summary>
        public void SetAveraging(AvgMethod method, int time, int number)
        {
            if (!TrySetAveraging(method, time, number))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// The container decides what is valid; this method only forwards its verdict and error
        /// message.
        /// </summary>
        public bool TrySetAveraging(AvgMethod method, int time, int number)
        {
            if (_avgMethod.TrySetAveraging(method, time, number))
            {
                return true;
            }
            LastError = _avgMethod.GetLastError();
            return false;
        }

        /// <summary>
        /// This overload compares only the averaging settings. The full comparison is the
        /// Equals(ISubMeasurementAlritra) override below.
        /// </summary>
        public bool Equals(IAveragingMethodAlritra other)
        {
            return _avgMethod.Equals(other);
        }

        public float YRef
        {
            get { return _yData.YRef; }
        }

        public float YRange
        {
            get { return _yData.YRange; }
        }

        public void SetYData(float yRef, float yRange)
        {
            if (!TrySetYData(yRef, yRange))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Like TrySetAveraging, validity is decided by the y-axis container, and its message is
        /// copied into LastError on refusal.
        /// </summary>
        public bool TrySetYData(float yRef, float yRange)
        {
            if (_yData.TrySetYData(yRef, yRange))
            {
                return true;
            }
            LastError = _yData.GetLastError();
            return false;
        }

        #endregion

        /// <summary>
        /// Only the traces are removed; the setup fields and read state stay as they are.
        /// </summary>
        public override void ClearTraces()
        {
            _traceCollection.Clear();
        }

        /// <summary>
        /// Passes the same index info and device serial, so the base Clone starts from an object of
        /// this class with a fresh, empty trace collection.
        /// </summary>
        protected override ISubMeasurementAlritra CreateNew()
        {
            return new SubMeasurementSpectrumAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            // The base Clone creates the instance through CreateNew and copies the general data,
            // the common setup and the state; the lines below add the spectrum fields.
            SubMeasurementSpectrumAlritra clonedItem = (SubMeasurementSpectrumAlritra)base.Clone();
            clonedItem._avgMethod = (AveragingMethodAlritra)_avgMethod.Clone();
            clonedItem._yData = (YDataAlritra)_yData.Clone();
            clonedItem._frequencyMin = _frequencyMin;
            clonedItem._frequencyMax = _frequencyMax;
            clonedItem._rbw = _rbw;
            clonedItem._vbwmode = _vbwmode;
            clonedItem._vbw = _vbw;
            // Replaces the empty collection made by the constructor with a clone of this one.
            clonedItem._traceCollection = (ITraceCollectionSpectrumAlritra)_traceCollection.Clone();
            // Re-parents the copied collection so its Parent is the clone that holds it.
            clonedItem._traceCollection.Parent = clonedItem;
            return clonedItem;
        }

        /// <summary>
        /// The as-cast turns null and any other sub-measurement class into false before base.Equals
        /// runs. The doubles are compared with Equals, so two NaN values count as equal.
        /// </summary>
        public override bool Equals(ISubMeasurementAlritra other)
        {
            SubMeasurementSpectrumAlritra theOther = other as SubMeasurementSpectrumAlritra;
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            return theOther._avgMethod.Equals(_avgMethod) && theOther._yData.Equals(_yData) &&
                   theOther._frequencyMin.Equals(_frequencyMin) && theOther._frequencyMax.Equals(_frequencyMax) &&
                   theOther._rbw.Equals(_rbw) && theOther._vbwmode == _vbwmode && theOther._vbw.Equals(_vbw) &&
                   theOther._traceCollection.Equals(_traceCollection);
        }
    }
}
