/*
 * Holds the setup and traces of one UMTS dataset: center frequency, display type, averaging, noise
 * suppression, y-axis scale, power correction, and a trace collection whose Parent is this object.
 * The averaging, noise and y-axis setters delegate to containers and copy their error text into
 * LastError on refusal; the Set wrappers throw an ArgumentException instead. Clone and Equals
 * extend the base versions with these fields and the trace collection.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts
{
    /// <summary>
    /// UMTS sub-measurement: setup, power correction and traces.
    /// </summary>
    [Serializable]
    public class SubMeasurementUmtsAlritra : SubMeasurementAlritra, ISubMeasurementUmtsAlritra
    {
        /// <summary>
        /// Created in the constructor with Parent set to this object; Clone replaces it with a
        /// cloned collection re-parented to the clone.
        /// </summary>
        private ITraceCollectionUmtsAlritra _traceCollection;
        private AveragingMethodAlritra _avgMethod = new AveragingMethodAlritra();
        private NoiseCapData _noiseCapData = new NoiseCapData();
        private YDataAlritra _yData = new YDataAlritra();
        /// <summary>
        /// The constructor arguments are (isCorrectionOn, factor), so the default is correction off
        /// with factor 0.
        /// </summary>
        private PowerCorrection _powerCorrection = new PowerCorrection(false, 0f);
        private double _frequencyCenter;
        private DisplayType _display;

        public SubMeasurementUmtsAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            _traceCollection = new TraceCollectionUmtsAlritra();
            _traceCollection.Parent = this;
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.Umts; }
        }

        public ITraceCollectionUmtsAlritra TraceCollection
        {
            get { return _traceCollection; }
        }

        #region setup

        public double FrequencyCenter
        {
            get { return _frequencyCenter; }
        }

        /// <summary>
        /// Throws an ArgumentException with the LastError text where TrySetFrequencyCenter would
        /// return false.
        /// </summary>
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
            // Zero is accepted; for example, -1 is refused and leaves the old center frequency.
            if (fcent < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _frequencyCenter = fcent;
            return true;
        }

        public DisplayType Display
        {
            get { return _display; }
            set { _display = value; }
        }

        public float CorrectionFactor
        {
            get { return _powerCorrection.CorrectionFactor; }
        }

        public bool isCorrectionOn
        {
            get { return _powerCorrection.isCorrectionOn; }
        }

        /// <summary>
        /// Every pair of values is accepted. The whole correction object is replaced, with the
        /// arguments passed in reverse order to match the PowerCorrection constructor.
        /// </summary>
        public bool TrySetCorrectionFactor(float correctionFactor, bool isCorrectionOn)
        {
            _powerCorrection = new PowerCorrection(isCorrectionOn, correctionFactor);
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

        public void SetAveraging(AvgMethod method, int time, int number)
        {
            if (!TrySetAveraging(method, time, number))
            {
                throw new ArgumentException(LastError);
            }
        }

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
        /// This overload compares only the averaging settings; the full comparison is the
        /// Equals(ISubMeasurementAlritra) override.
        /// </summary>
        public bool Equals(IAveragingMethodAlritra other)
        {
            return _avgMethod.Equals(other);
        }

        public int NoiseCapFactor
        {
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

        /// <summary>
        /// The noise container decides what factor is valid; on refusal its message becomes
        /// LastError and the old settings stay.
        /// </summary>
        public bool TrySetNoiseCap(int factor, bool isNoiseCap)
        {
            if (_noiseCapData.TrySetNoiseCap(factor, isNoiseCap))
            {
                return true;
            }
            LastError = _noiseCapData.GetLastError();
            return false;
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
        /// Only the traces are removed; the setup and the read state stay.
        /// </summary>
        public override void ClearTraces()
        {
            _traceCollection.Clear();
        }

        /// <summary>
        /// Gives the base Clone an object of this class with the same index and serial and a fresh,
        /// empty trace collection.
        /// </summary>
        protected override ISubMeasurementAlritra CreateNew()
        {
            return new SubMeasurementUmtsAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            // The base part comes from the base Clone; the UMTS fields are added below.
            SubMeasurementUmtsAlritra clonedItem = (SubMeasurementUmtsAlritra)base.Clone();
            clonedItem._avgMethod = (AveragingMethodAlritra)_avgMethod.Clone();
            clonedItem._noiseCapData = (NoiseCapData)_noiseCapData.Clone();
            clonedItem._yData = (YDataAlritra)_yData.Clone();
            // This class only ever replaces _powerCorrection with a new object and never changes
            // it in place, so the clone takes the same reference.
            clonedItem._powerCorrection = _powerCorrection;
            clonedItem._frequencyCenter = _frequencyCenter;
            clonedItem._display = _display;
            clonedItem._traceCollection = (ITraceCollectionUmtsAlritra)_traceCollection.Clone();
            // Re-parents the copied collection so its Parent is the clone that holds it.
            clonedItem._traceCollection.Parent = clonedItem;
            return clonedItem;
        }

        /// <summary>
        /// The as-cast turns null and other classes into false before base.Equals runs. The power
        /// correction is compared through its two properties rather than by object identity.
        /// </summary>
        public override bool Equals(ISubMeasurementAlritra other)
        {
            SubMeasurementUmtsAlritra theOther = other as SubMeasurementUmtsAlritra;
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            return theOther._avgMethod.Equals(_avgMethod) && theOther._noiseCapData.Equals(_noiseCapData) &&
                   theOther._yData.Equals(_yData) && theOther.CorrectionFactor.Equals(CorrectionFactor) &&
                   theOther.isCorrectionOn == isCorrectionOn && theOther._frequencyCenter.Equals(_frequencyCenter) &&
                   theOther._display == _display && theOther._traceCollection.Equals(_traceCollection);
        }
    }
}
