/*
 * Keeps the setup and results of one safety evaluation sub-measurement. Averaging, noise cap and Y
 * axis settings live in three helper objects: the public getters read through them, and each
 * TrySet method lets the helper validate and copies the helper's error into LastError on failure.
 * Each matching Set method throws ArgumentException with that text instead. The constructor
 * creates the trace collection and gives it this object as Parent, a link that Clone restores on
 * the copy. Equals compares setup, helpers and traces.
 */
using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety
{
    /// <summary>
    /// Safety evaluation sub-measurement: setup and the traces with one value per service.
    /// </summary>
    [Serializable]
    public class SubMeasurementSafetyEvaluationAlritra : SubMeasurementAlritra, ISubMeasurementSafetyInternal
    {
        /// <summary>
        /// Created in the constructor. It can be swapped through the internal interface setter,
        /// which stores the new collection without setting its Parent.
        /// </summary>
        private ITraceCollectionSafetyAlritra _traceCollection;
        /// <summary>
        /// The helper objects start with their defaults, so the getters below read a helper unless
        /// the internal interface puts a null in its place.
        /// </summary>
        private AveragingMethodAlritra _avgMethod = new AveragingMethodAlritra();
        private NoiseCapData _noiseCapData = new NoiseCapData();
        private YDataAlritra _yData = new YDataAlritra();
        private bool _ignoringGaps;
        private RbwMode _rbwMode;
        private double _rbw;
        private MeasurementResolution _displayCondition;
        private DisplayType _display;

        public SubMeasurementSafetyEvaluationAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            // The collection starts empty and points back to this sub-measurement through Parent.
            _traceCollection = new TraceCollectionSafetyAlritra();
            _traceCollection.Parent = this;
        }

        public override MeasurementTypeAlritra OwnMeasurementType
        {
            get { return MeasurementTypeAlritra.Safety; }
        }

        public ITraceCollectionSafetyAlritra TraceCollection
        {
            get { return _traceCollection; }
        }

        /// <summary>
        /// Explicit implementation: only code holding the internal interface can replace the
        /// collection, since the public property above has no setter.
        /// </summary>
        ITraceCollectionSafetyAlritra ISubMeasurementSafetyInternal.TraceCollection
        {
            get { return _traceCollection; }
            set { _traceCollection = value; }
        }

        /// <summary>
        /// These setters replace the object that the public getters and TrySet methods read
        /// through, so a new helper's values show at once.
        /// </summary>
        AveragingMethodAlritra ISubMeasurementSafetyInternal.AveragingMethod
        {
            get { return _avgMethod; }
            set { _avgMethod = value; }
        }

        YDataAlritra ISubMeasurementSafetyInternal.YData
        {
            get { return _yData; }
            set { _yData = value; }
        }

        NoiseCapData ISubMeasurementSafetyInternal.NoiseCapData
        {
            get { return _noiseCapData; }
            set { _noiseCapData = value; }
        }

        #region setup

        /// <summary>
        /// Whether gaps are left out of the evaluation (no others value then).
        /// </summary>
        public bool IgnoringGaps
        {
            get { return _ignoringGaps; }
            set { _ignoringGaps = value; }
        }

        public RbwMode RbwMode
        {
            get { return _rbwMode; }
            set { _rbwMode = value; }
        }

        public MeasurementResolution DisplayCondition
        {
            get { return _displayCondition; }
            set { _displayCondition = value; }
        }

        public DisplayType Display
        {
            get { return _display; }
            set { _display = value; }
        }

        public double Rbw
        {
            get { return _rbw; }
        }

        /// <summary>
        /// Throwing wrapper of TrySetRbw: a refused value leaves the RBW unchanged and raises
        /// ArgumentException carrying LastError.
        /// </summary>
        public void SetRbw(double rbw)
        {
            if (!TrySetRbw(rbw))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// A negative RBW is refused (0 when the RBW is chosen per service).
        /// </summary>
        public bool TrySetRbw(double rbw)
        {
            // Example: -1 is refused, with the localized ID_InvalidValue text put in LastError and
            // _rbw kept. Zero and any positive value are stored.
            if (rbw < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _rbw = rbw;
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
        /// Throws ArgumentException with the error text when TrySetAveraging refuses the three
        /// values together.
        /// </summary>
        public void SetAveraging(AvgMethod method, int time, int number)
        {
            if (!TrySetAveraging(method, time, number))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetAveraging(AvgMethod method, int time, int number)
        {
            // Validation is left to the helper; on failure its own error text is copied so callers
            // read it from this object's LastError.
            if (_avgMethod.TrySetAveraging(method, time, number))
            {
                return true;
            }
            LastError = _avgMethod.GetLastError();
            return false;
        }

        /// <summary>
        /// Delegates to the averaging helper's Equals; no other setup is compared.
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
        /// Same pattern as averaging: the noise cap helper decides, and its error text is copied
        /// into LastError.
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

        /// <summary>
        /// The Y data helper checks reference and range together; on refusal its error text becomes
        /// LastError.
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
        /// Empties only the trace collection; the setup values stay as they are.
        /// </summary>
        public override void ClearTraces()
        {
            _traceCollection.Clear();
        }

        /// <summary>
        /// Gives the base class a new instance of this exact type, with the same index info and
        /// device serial.
        /// </summary>
        protected override ISubMeasurementAlritra CreateNew()
        {
            return new SubMeasurementSafetyEvaluationAlritra(Info, DeviceSerialNumber);
        }

        public override object Clone()
        {
            // The cast relies on the base clone being of this type. The helpers and the collection
            // are then taken from their own Clone calls, and the value-type settings are copied
            // field by field.
            SubMeasurementSafetyEvaluationAlritra clonedItem = (SubMeasurementSafetyEvaluationAlritra)base.Clone();
            clonedItem._avgMethod = (AveragingMethodAlritra)_avgMethod.Clone();
            clonedItem._noiseCapData = (NoiseCapData)_noiseCapData.Clone();
            clonedItem._yData = (YDataAlritra)_yData.Clone();
            clonedItem._ignoringGaps = _ignoringGaps;
            clonedItem._rbwMode = _rbwMode;
            clonedItem._rbw = _rbw;
            clonedItem._displayCondition = _displayCondition;
            clonedItem._display = _display;
            clonedItem._traceCollection = (ITraceCollectionSafetyAlritra)_traceCollection.Clone();
            // Sets the cloned collection's Parent to the clone itself, matching what the
            // constructor does for a new object.
            clonedItem._traceCollection.Parent = clonedItem;
            return clonedItem;
        }

        public override bool Equals(ISubMeasurementAlritra other)
        {
            SubMeasurementSafetyEvaluationAlritra theOther = other as SubMeasurementSafetyEvaluationAlritra;
            // A null or another type fails the cast and yields false before any field is compared.
            // The base then checks its own data first.
            if (theOther == null || !base.Equals(other))
            {
                return false;
            }
            // RBW is compared with double.Equals, and the trace collection with its own Equals.
            // For a TraceCollectionSafetyAlritra that also compares the number of spatial
            // averages.
            return theOther._avgMethod.Equals(_avgMethod) && theOther._noiseCapData.Equals(_noiseCapData) &&
                   theOther._yData.Equals(_yData) && theOther._ignoringGaps == _ignoringGaps &&
                   theOther._rbwMode == _rbwMode && theOther._rbw.Equals(_rbw) &&
                   theOther._displayCondition == _displayCondition && theOther._display == _display &&
                   theOther._traceCollection.Equals(_traceCollection);
        }
    }
}
