/*
 * Represents one LTE sub-measurement: its setup (center frequency, resolution bandwidth,
 * averaging, noise cap, power correction, CellSync and CpLength), a list of per-transmitter common
 * values, and a collection of LTE traces whose Parent is this object. Public setters come in
 * pairs, where the throwing one calls the Try one and turns the LastError text into an
 * ArgumentException. Averaging and noise cap checks are left to their helper objects, and their
 * error text is copied up. The internal interface gives write access to the trace collection and
 * the helper objects. Clone builds a deep copy and re-parents the cloned traces, and Equals
 * compares the setup, the common values in order and the traces.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte
{
    /// <summary>
    /// LTE sub-measurement: setup, the common values of the transmitters (cells) and the traces,
    /// one per signal.
    /// </summary>
    [Serializable]
    public class SubMeasurementLteAlritra : SubMeasurementAlritra, ISubMeasurementLteInternal
    {
        /// <summary>
        /// Created in the constructor with this object as Parent; the internal setter can replace
        /// it and does not set Parent.
        /// </summary>
        private ITraceCollectionLteAlritra _traceCollection;
        private AveragingMethodAlritra _avgMethod = new AveragingMethodAlritra();
        private NoiseCapData _noiseCapData = new NoiseCapData();
        /// <summary>
        /// Correction starts off with factor 0; TrySetCorrectionFactor replaces the whole object
        /// rather than changing it.
        /// </summary>
        private PowerCorrection _powerCorrection = new PowerCorrection(false, 0f);
        /// <summary>
        /// One entry per added transmitter; order matters because Equals compares the lists
        /// position by position.
        /// </summary>
        private List<ITraceCommonLteValueAlritra> _commonValues = new List<ITraceCommonLteValueAlritra>();
        private double _frequencyCenter;
        private double _rbw;
        private CellSync _cellSync;
        private CpLength _cpLength;
        private int _noOfSignals;

        public SubMeasurementLteAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            _traceCollection = new TraceCollectionLteAlritra();
            // Links the traces back to this sub-measurement; Clone repeats this for the copy's own
            // collection.
            _traceCollection.Parent = this;
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.Lte; }
        }

        public ITraceCollectionLteAlritra TraceCollection
        {
            get { return _traceCollection; }
        }

        /// <summary>
        /// Explicit implementation, so callers holding the public type can only read the
        /// collection, while callers going through the internal interface can swap it.
        /// </summary>
        ITraceCollectionLteAlritra ISubMeasurementLteInternal.TraceCollection
        {
            get { return _traceCollection; }
            set { _traceCollection = value; }
        }

        PowerCorrection ISubMeasurementLteInternal.PowerCorrection
        {
            get { return _powerCorrection; }
            set { _powerCorrection = value; }
        }

        AveragingMethodAlritra ISubMeasurementLteInternal.AveragingMethod
        {
            get { return _avgMethod; }
            set { _avgMethod = value; }
        }

        NoiseCapData ISubMeasurementLteInternal.NoiseCapData
        {
            get { return _noiseCapData; }
            set { _noiseCapData = value; }
        }

        /// <summary>
        /// Number of signals of the traces, as the device reported it.
        /// </summary>
        public int NoOfSignals
        {
            get { return _noOfSignals; }
            set { _noOfSignals = value; }
        }

        public List<ITraceCommonLteValueAlritra> CommonValues
        {
            get { return _commonValues; }
        }

        public void AddCommonValue(ITraceCommonLteValueAlritra commonLteValue)
        {
            // Throwing variant that follows the same pattern as the other setters.
            if (!TryAddCommonValue(commonLteValue))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Adds the common values of one transmitter; null is refused.
        /// </summary>
        public bool TryAddCommonValue(ITraceCommonLteValueAlritra commonLteValue)
        {
            // A null entry would make Clone and Equals throw later, because both call methods on
            // each entry. Duplicates are not checked, so adding the same transmitter twice gives
            // two entries.
            if (commonLteValue == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            _commonValues.Add(commonLteValue);
            return true;
        }

        #region setup

        public CellSync CellSync
        {
            get { return _cellSync; }
            set { _cellSync = value; }
        }

        public CpLength CpLength
        {
            get { return _cpLength; }
            set { _cpLength = value; }
        }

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
            // 0 is accepted; the field is 0 until a value is set.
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
            // Written as a negated greater-than so that NaN is refused as well, since NaN > 0 is
            // false. 0 and -1 are refused; 0.5 is accepted.
            if (!(rbw > 0))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _rbw = rbw;
            return true;
        }

        /// <summary>
        /// Read through the current PowerCorrection object, so after TrySetCorrectionFactor both
        /// this and isCorrectionOn reflect the new pair.
        /// </summary>
        public float CorrectionFactor
        {
            get { return _powerCorrection.CorrectionFactor; }
        }

        public bool isCorrectionOn
        {
            get { return _powerCorrection.isCorrectionOn; }
        }

        public bool TrySetCorrectionFactor(float correctionFactor, bool isCorrectionOn)
        {
            // Any factor and flag pair is accepted, so this never returns false.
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
            // The range check lives in the averaging helper; on refusal, its error text is copied
            // into this object's LastError so SetAveraging can throw with it.
            if (_avgMethod.TrySetAveraging(method, time, number))
            {
                return true;
            }
            LastError = _avgMethod.GetLastError();
            return false;
        }

        public bool Equals(IAveragingMethodAlritra other)
        {
            // Compares only the averaging settings, not the whole sub-measurement.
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

        public bool TrySetNoiseCap(int factor, bool isNoiseCap)
        {
            // Same pattern as averaging: the noise cap helper checks the values, and its error
            // text is copied on refusal.
            if (_noiseCapData.TrySetNoiseCap(factor, isNoiseCap))
            {
                return true;
            }
            LastError = _noiseCapData.GetLastError();
            return false;
        }
        #endregion

        public override void ClearTraces()
        {
            // Empties the traces but keeps the setup and the common values.
            _traceCollection.Clear();
        }

        protected override ISubMeasurementAlritra CreateNew()
        {
            // A fresh LTE sub-measurement with this object's index information and device serial
            // number; its traces and setup start at their defaults.
            return new SubMeasurementLteAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            // The cast assumes the base copy is of this class; each LTE field is then copied here.
            SubMeasurementLteAlritra clonedItem = (SubMeasurementLteAlritra)base.Clone();
            // The helper objects are cloned, so changing averaging or noise cap on the copy does
            // not change the original.
            clonedItem._avgMethod = (AveragingMethodAlritra)_avgMethod.Clone();
            clonedItem._noiseCapData = (NoiseCapData)_noiseCapData.Clone();
            clonedItem._powerCorrection = _powerCorrection;
            clonedItem._frequencyCenter = _frequencyCenter;
            clonedItem._rbw = _rbw;
            clonedItem._cellSync = _cellSync;
            clonedItem._cpLength = _cpLength;
            clonedItem._noOfSignals = _noOfSignals;
            // A new list with cloned entries, so the copy never shares common value objects with
            // the original.
            clonedItem._commonValues = new List<ITraceCommonLteValueAlritra>();
            foreach (ITraceCommonLteValueAlritra commonValue in _commonValues)
            {
                clonedItem._commonValues.Add((ITraceCommonLteValueAlritra)commonValue.Clone());
            }
            clonedItem._traceCollection = (ITraceCollectionLteAlritra)_traceCollection.Clone();
            // Without this, the cloned trace collection would still name the original as its
            // Parent.
            clonedItem._traceCollection.Parent = clonedItem;
            return clonedItem;
        }

        public override bool Equals(ISubMeasurementAlritra other)
        {
            SubMeasurementLteAlritra theOther = other as SubMeasurementLteAlritra;
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            // The count check runs first so the loop never indexes past the shorter list; entries
            // must match in the same order.
            if (theOther._commonValues.Count != _commonValues.Count)
            {
                return false;
            }
            for (int i = 0; i < _commonValues.Count; i++)
            {
                if (!_commonValues[i].Equals(theOther._commonValues[i]))
                {
                    return false;
                }
            }
            // Correction is compared by its factor and flag rather than by object, so two
            // separately built PowerCorrection values with the same pair count as equal.
            return theOther._avgMethod.Equals(_avgMethod) && theOther._noiseCapData.Equals(_noiseCapData) &&
                   theOther.CorrectionFactor.Equals(CorrectionFactor) && theOther.isCorrectionOn == isCorrectionOn &&
                   theOther._frequencyCenter.Equals(_frequencyCenter) && theOther._rbw.Equals(_rbw) &&
                   theOther._cellSync == _cellSync && theOther._cpLength == _cpLength &&
                   theOther._traceCollection.Equals(_traceCollection);
        }
    }
}
