/*
 * Holds one scope sub-measurement: setup values (center frequency, RBW, VBW and the y axis),
 * trigger data, the scope trace collection and one overdriven flag per additional value. Each
 * TrySet method checks its input and writes nothing on refusal, leaving the reason in LastError.
 * The y axis is checked by its own YDataAlritra object, and that object's error is copied over.
 * The constructor creates the trace collection with this object as its parent, and Clone rebuilds
 * that link for the copy.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope
{
    /// <summary>
    /// Scope sub-measurement: setup, trigger data, traces and the overdriven flags of the
    /// additional data.
    /// </summary>
    [Serializable]
    public class SubMeasurementScopeAlritra : SubMeasurementAlritra, ISubMeasurementScopeAlritra
    {
        /// <summary>
        /// Created in the constructor and replaced only in Clone, so it is not null after
        /// construction.
        /// </summary>
        private ITraceCollectionScopeAlritra _traceCollection;
        /// <summary>
        /// Owns the y reference and range together with their validation.
        /// </summary>
        private YDataAlritra _yData = new YDataAlritra();
        private double _frequencyCenter;
        private double _rbw;
        private OnOff _vbwmode = OnOff.Off;
        private double _vbw;
        private TriggerMode _triggermode;
        private float _triggerLevel;
        private float _triggerDelay;
        private TriggerEdge _triggeredge;
        /// <summary>
        /// Keeps a fixed default until TrySetTriggerData writes a date.
        /// </summary>
        private DateTime _triggerDate = new DateTime(2000, 1, 1);
        private double _timeSpan;
        private double _timeResolution;
        /// <summary>
        /// Exposed directly through AdditionalOverdrivenData, so callers can also add or remove
        /// flags without going through TryAddAdditionalOverdrivenData.
        /// </summary>
        private List<bool> _additionalOverdrivenData = new List<bool>();

        public SubMeasurementScopeAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            _traceCollection = new TraceCollectionScopeAlritra();
            // Links the collection back to this sub-measurement. Clone repeats this step for each
            // copy.
            _traceCollection.Parent = this;
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.Scope; }
        }

        public ITraceCollectionScopeAlritra TraceCollection
        {
            get { return _traceCollection; }
        }

        #region setup

        public double FrequencyCenter
        {
            get { return _frequencyCenter; }
        }

        public bool TrySetFrequencyCenter(double fcent)
        {
            // Zero is accepted, so a center frequency of 0 is valid. Any negative value fails, and
            // the stored frequency stays as it was.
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

        public bool TrySetRbw(double rbw)
        {
            // The test is written as a negated greater-than so that 0, negatives and NaN all fail.
            // For NaN, rbw > 0 is false and the negation makes it true. For example, rbw = 0 is
            // refused, while rbw = 1000 is stored.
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

        public bool TrySetVbw(OnOff mode, double vbw)
        {
            // Mode and bandwidth are stored together, and only when the bandwidth is 0 or more. On
            // refusal neither changes, so the mode cannot be switched without also giving a valid
            // bandwidth.
            if (vbw < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _vbwmode = mode;
            _vbw = vbw;
            return true;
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
            // Throwing variant for callers that treat bad y data as an error. The exception
            // message is the LastError left by TrySetYData.
            if (!TrySetYData(yRef, yRange))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetYData(float yRef, float yRange)
        {
            // The YDataAlritra object applies the checks. On failure its error text is moved into
            // LastError so that callers of this object see it.
            if (_yData.TrySetYData(yRef, yRange))
            {
                return true;
            }
            LastError = _yData.GetLastError();
            return false;
        }

        #endregion

        #region trigger

        public TriggerMode Triggermode
        {
            get { return _triggermode; }
        }

        public float TriggerLevel
        {
            get { return _triggerLevel; }
        }

        public float TriggerDelay
        {
            get { return _triggerDelay; }
        }

        public TriggerEdge Triggeredge
        {
            get { return _triggeredge; }
        }

        public DateTime TriggerDate
        {
            get { return _triggerDate; }
        }

        public double TimeSpan
        {
            get { return _timeSpan; }
        }

        public double TimeResolution
        {
            get { return _timeResolution; }
        }

        public bool TrySetTriggerData(TriggerMode mode, float level, float delay, TriggerEdge edge, DateTime date, double timeSpan, double timeResolution)
        {
            // Either negative value refuses the whole set, so no trigger field changes. Mode,
            // level, delay, edge and date are not checked.
            if (timeSpan < 0 || timeResolution < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _triggermode = mode;
            _triggerLevel = level;
            _triggerDelay = delay;
            _triggeredge = edge;
            _triggerDate = date;
            _timeSpan = timeSpan;
            _timeResolution = timeResolution;
            return true;
        }

        public List<bool> AdditionalOverdrivenData
        {
            get { return _additionalOverdrivenData; }
        }

        public bool TryAddAdditionalOverdrivenData(bool overdriven)
        {
            // Cannot fail. Each flag is appended, so the flags keep the order in which they were
            // added.
            _additionalOverdrivenData.Add(overdriven);
            return true;
        }

        #endregion

        /// <summary>
        /// Clears the traces and the additional data read with them.
        /// </summary>
        public override void ClearTraces()
        {
            // The overdriven flags are cleared together with the traces they were read with.
            // Clearing only the traces would leave flags for values that no longer exist.
            _traceCollection.Clear();
            _additionalOverdrivenData.Clear();
        }

        protected override ISubMeasurementAlritra CreateNew()
        {
            // Copies the index info and serial number into a fresh sub-measurement. Every other
            // field starts at its default.
            return new SubMeasurementScopeAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            SubMeasurementScopeAlritra clonedItem = (SubMeasurementScopeAlritra)base.Clone();
            // Cloning the y data means later changes to the copy's y axis do not reach the
            // original.
            clonedItem._yData = (YDataAlritra)_yData.Clone();
            clonedItem._frequencyCenter = _frequencyCenter;
            clonedItem._rbw = _rbw;
            clonedItem._vbwmode = _vbwmode;
            clonedItem._vbw = _vbw;
            // Goes through the setter instead of copying fields. The values already passed the
            // same check or are the non-negative defaults, so the call succeeds.
            clonedItem.TrySetTriggerData(_triggermode, _triggerLevel, _triggerDelay, _triggeredge, _triggerDate, _timeSpan, _timeResolution);
            // A new list with the same flags, so adding to one sub-measurement's flags leaves the
            // other's alone.
            clonedItem._additionalOverdrivenData = new List<bool>(_additionalOverdrivenData);
            clonedItem._traceCollection = (ITraceCollectionScopeAlritra)_traceCollection.Clone();
            // Points the cloned collection at the copy, as the constructor does for a new object.
            clonedItem._traceCollection.Parent = clonedItem;
            return clonedItem;
        }

        public override bool Equals(ISubMeasurementAlritra other)
        {
            SubMeasurementScopeAlritra theOther = other as SubMeasurementScopeAlritra;
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            // All setup and trigger fields take part in the comparison. For the overdriven flags
            // only the counts are compared, and then the trace collections are compared.
            return theOther._yData.Equals(_yData) && theOther._frequencyCenter.Equals(_frequencyCenter) &&
                   theOther._rbw.Equals(_rbw) && theOther._vbwmode == _vbwmode && theOther._vbw.Equals(_vbw) &&
                   theOther._triggermode == _triggermode && theOther._triggerLevel.Equals(_triggerLevel) &&
                   theOther._triggerDelay.Equals(_triggerDelay) && theOther._triggeredge == _triggeredge &&
                   theOther._triggerDate == _triggerDate && theOther._timeSpan.Equals(_timeSpan) &&
                   theOther._timeResolution.Equals(_timeResolution) &&
                   theOther._additionalOverdrivenData.Count == _additionalOverdrivenData.Count &&
                   theOther._traceCollection.Equals(_traceCollection);
        }
    }
}
