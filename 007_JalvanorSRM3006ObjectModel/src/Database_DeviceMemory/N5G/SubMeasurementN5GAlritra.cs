using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G
{
    [Serializable()]
    public class SubMeasurementN5GAlritra : SubMeasurementAlritra, ISubMeasurementN5GInternal
    {
        #region private declarations
        /// <summary>
        /// Gets the average method
        /// </summary>
        private AveragingMethodAlritra _avgMethod;

        /// <summary>
        /// Gets the center frequency
        /// </summary>
        private double _frequencyCenter;

        /// <summary>
		/// Gets the noise cap data
		/// </summary>
		private NoiseCapData _noiseCapData;

        /// <summary>
        /// Gets the number of Signals used
        /// </summary>
        private int _noOfSignalsUsed;

        /// <summary>
        /// Gets the sub-carrier  spacing
        /// </summary>
        private double _scs;

        /// <summary>
        /// Gets the _sensitivity
        /// </summary>
        private Sensitivity _sensitivity;

        /// <summary>
        /// Gets the trace collection
        /// </summary>
        private ITraceCollectionN5GAlritra _traceCollection;

        ///<summary>
        /// Gets the common values
        ///</summary>
        private List<ITraceCommonValueN5GAlritra> _commonValues;
        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SubMeasurementN5GAlritra" /> class
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="deviceSerial"></param>
        public SubMeasurementN5GAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial)
        {
            // Sets the collection's parent to this instance right away, so the traces can reach
            // their sub-measurement.
            _traceCollection = new TraceCollectionN5GAlritra();
            _traceCollection.Parent = this;

            _avgMethod = new AveragingMethodAlritra();
            _noiseCapData = new NoiseCapData();
            _commonValues = new List<ITraceCommonValueN5GAlritra>();
        }
        #endregion member

        #region member n5G

        /// <summary>
        /// Gets  the Av-Mode
        /// </summary>
        public AveragingMethodAlritra AveragingMethod
        {
            get
            {
                return _avgMethod;
            }
            set
            {
                _avgMethod = value;
            }
        }

        /// <summary>
        /// Gets the noise cap data
        /// </summary>
        public NoiseCapData NoiseCapData
        {
            get
            {
                return this._noiseCapData;
            }
            set
            {
                _noiseCapData = value;
            }
        }

        /// <summary>
        /// property for number of signals used
        /// </summary>
        public int NoOfSignalsUsed
        {
            get
            {
                return _noOfSignalsUsed;
            }
            set
            {
                _noOfSignalsUsed = value;
            }
        }

        /// <summary>
        /// Gets the trace collection
        /// </summary>
        public ITraceCollectionN5GAlritra TraceCollection
        {
            get
            {
                return _traceCollection;
            }
        }
        #endregion

        #region setup

        /// <summary>
        /// Gets the frequency center
        /// </summary>
        public double FrequencyCenter
        {
            get
            {
                return _frequencyCenter;
            }
        }

        /// <summary>
        /// Sets the frequency center
        /// </summary>
        /// <param name="fcent"> the center frequency </param>
        public void SetFrequencyCenter(double fcent)
        {
            if (!TrySetFrequencyCenter(fcent))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Tries to set the frequency center
        /// </summary>
        /// <param name="fcent"> the center frequency </param>
        public bool TrySetFrequencyCenter(double fcent)
        {
            // Accepts any value, including negative, zero or NaN, and never fails.
            _frequencyCenter = fcent;
            return true;
        }

        /// <summary>
        /// Gets the sub-carrier spacing
        /// </summary>
        public double Scs
        {
            get
            {
                return _scs;
            }
        }

        /// <summary>
        /// Sets the subCarrier spacing
        /// </summary>
        /// <param name="scs">the subCarrier spacing scs</param>
        public void SetScs(double scs)
        {
            if (!TrySetScs(scs))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Tries to set the subcarrier spacing
        /// </summary>
        /// <param name="scs">the sub carrier spacing scs</param>
        public bool TrySetScs(double scs)
        {
            // Only 15000 and 30000 pass. A rejected spacing is not stored and sets LastError.

            //constants for scs
            if (scs == 15000 || scs == 30000)
            {
                this._scs = scs;
                return true;
            }
            LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
            return false;
        }

        /// <summary>
        /// Gets the sensitivity
        /// </summary>
        public Sensitivity Sensitivity
        {
            get
            {
                return _sensitivity;
            }
        }

        /// <summary>
        /// Sets the sensitivity
        /// </summary>
        /// <param name="sensitivity"></param>
        public void SetSensitivity(Sensitivity sensitivity)
        {
            if (!TrySetSensitivity(sensitivity))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Tries to set the sensitivity
        /// </summary>
        /// <param name="sensitivity"></param>
        /// <returns></returns>
        public bool TrySetSensitivity(Sensitivity sensitivity)
        {
            _sensitivity = sensitivity;
            return true;
        }

        /// <summary>
        /// Gets the averaging method
        /// </summary>
        public AvgMethod AvgMethod
        {
            get
            {
                return _avgMethod.AvgMethod;
            }
        }
        /// <summary>
        /// Gets the averaging time
        /// </summary>
        /// <returns></returns>
        public int TimeAvg
        {
            get
            {
                return _avgMethod.TimeAvg;
            }
        }

        /// <summary>
        /// Gets the number of averaging
        /// </summary>
        public int NumberAverage
        {
            get
            {
                return _avgMethod.NumberAverage;
            }
        }

        /// <summary>
        /// Sets the averaging
        /// </summary>
        /// <param name="method"></param>
        /// <param name="time"></param>
        /// <param name="number"></param>
        public void SetAveraging(AvgMethod method, int time, int number)
        {
            if (!TrySetAveraging(method, time, number))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Tries to set the averaing
        /// </summary>
        /// <param name="method">the averging method</param>
        /// <param name="time">the measuring time</param>
        /// <param name="number">the mumber of averaging</param>
        public bool TrySetAveraging(AvgMethod method, int time, int number)
        {
            // The averaging object validates the method, time and count; on failure its error
            // becomes LastError.
            if (_avgMethod.TrySetAveraging(method, time, number))
            {
                return true;
            }
            LastError = _avgMethod.GetLastError();
            return false;
        }

        /// <summary>
        /// Tries to set the number of values
        /// </summary>
        /// <param name="noOfValues">number of value</param>
        public bool TrySetNoOfValues(int noOfValues)
        {
            // Only checks the count and stores nothing. Any count up to 16 passes, including zero
            // and negative ones.
            if (noOfValues > 16)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tries to set the cell Id
        /// </summary>
        /// <param name="cellID">cell id</param>
        public bool TrySetCellID(int cellID)
        {
            // Only checks the range and stores nothing. Cell ids from 0 to 1007 pass, both ends
            // included.
            if (cellID < 0 || cellID > 1007)
            {
                return false;
            }
            return true;
        }

        /// <summary>
		/// Gets the noise cap factor
		/// </summary>
		public int NoiseCapFactor
		{
			get
			{
				return _noiseCapData.NoiseCapFactor;
			}
		}

		/// <summary>
		/// Gets the noise cap
		/// </summary>
		public bool NoiseCap
		{
			get
			{
				return _noiseCapData.NoiseCap;
			}
		}

		/// <summary>
		/// Sets the noise cap
		/// </summary>
		/// <param name="factor">The factor</param>
		/// <param name="isNoiseCap">The noise cap</param>
		public void SetNoiseCap(int factor, bool isNoiseCap)
		{
			if (!TrySetNoiseCap(factor, isNoiseCap))
			{
				throw new ArgumentException(LastError);
			}
		}

		/// <summary>
		/// Tries to set the noise cap
		/// </summary>
		/// <param name="factor">The factor</param>
		/// <param name="isNoiseCap">The noise cap</param>
		public bool TrySetNoiseCap(int factor, bool isNoiseCap)
		{
			if (_noiseCapData.TrySetNoiseCap(factor, isNoiseCap))
			{
				return true;
			}
			LastError = _noiseCapData.GetLastError();

			return false;
		}
        #endregion

        #region measurement InfoBase

        /// <summary>
        /// Creates new instance of this item for cloning purpose
        /// </summary>
        /// <returns>New instance</returns>
        protected override ISubMeasurementAlritra CreateNew()
        {
            //This constructor here is a MUST HAVE!
            return new SubMeasurementN5GAlritra(this.Info, this.DeviceSerialNumber);
        }
        #endregion

        /// <summary>
		/// Clears the traces
		/// </summary>
		public override void ClearTraces()
		{
			// Clears only the traces; the common values and the settings stay as they are.
			_traceCollection.Clear();
		}

        #region operations
        /// <summary>
		/// Returns whether objects are equal
		/// </summary>
		/// <param name="other">Object to compare to</param>
		/// <returns><c>true</c> for equal objects, <c>false</c> otherwise.</returns>
		public bool Equals(IAveragingMethodAlritra other)
        {
            return _avgMethod.Equals(other);
        }
        #endregion


        #region children

        /// <summary>
        /// Gets the trace collection
        /// </summary>
        ITraceCollectionN5GAlritra ISubMeasurementN5GInternal.TraceCollection
        {
            get
            {
                return _traceCollection;
            }
            set
            {
                // Only this internal setter can replace the collection. The parent of the new
                // collection is set to this instance.
                _traceCollection = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }

        ///<summary>
        /// Adds a common value
        ///</summary>
        ///<param name="aCommonN5GValue">the common value</param>
        public void AddCommonValue(ITraceCommonValueN5GAlritra aCommonN5GValue)
        {
            if (!TryAddCommonValue(aCommonN5GValue))
            {
                throw new ArgumentException(LastError);
            }
        }

        ///<summary>
        /// Tries to add a common value
        ///</summary>
        ///<param name="aCommonN5GValue">the common value</param>
        public bool TryAddCommonValue(ITraceCommonValueN5GAlritra aCommonN5GValue)
        {
            // Only rejects null. The value is never added to CommonValues, so that list is filled
            // through the returned list itself.
            if (aCommonN5GValue == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            return true;
        }

        ///<summary>
        /// Gets the common values
        ///</summary>
        public List<ITraceCommonValueN5GAlritra> CommonValues
        {
            get
            {
                // Returns the list itself, so callers change the stored list directly.
                return _commonValues;
            }

        }
        #endregion children

        #region miscellaneous

        /// <summary>
        /// Returns whether objects are equal
        /// </summary>
        /// <param name="other">Object to compare to</param>
        /// <returns><c>true</c> for equal objects, <c>false</c> otherwise.</returns>
        public override bool Equals(ISubMeasurementAlritra other)
        {
            if (!base.Equals(other))
            {
                return false;
            }
            ISubMeasurementN5GInternal theOther = other as ISubMeasurementN5GInternal;
            if (theOther == null)
            {
                return false;
            }
            // CommonValues and NoOfSignalsUsed take no part in equality.
            if (!theOther.AveragingMethod.Equals(AveragingMethod))
            {
                return false;
            }
            if (theOther.FrequencyCenter != FrequencyCenter)
            {
                return false;
            }
            if (!theOther.NoiseCapData.Equals(NoiseCapData))
            {
                return false;
            }
            // Comparing doubles with Equals treats NaN as equal to NaN, while the != used for
            // FrequencyCenter does not.
            if (!theOther.Scs.Equals(Scs))
            {
                return false;
            }
            if (!theOther.Sensitivity.Equals(Sensitivity))
            {
                return false;
            }
            if (!theOther.TraceCollection.Equals(TraceCollection))
            {
                return false;
            }

            return true;
        }

        /// <summary>
		/// Gets the measurement type
		/// </summary>
		public override MeasurementTypeAlritra OwnMeasurementType
        {
            get
            {
                return MeasurementTypeAlritra.N5G;
            }
        }

        /// <summary>
        /// Clones this instance
        /// </summary>
        public override object Clone()
        {
            ISubMeasurementN5GInternal clonedItem =
                base.Clone() as ISubMeasurementN5GInternal;
            // If the base clone does not give the N5G type, this calls itself again with no change
            // in state.
            if (clonedItem == null)
            {
                return Clone();
            }
            // Cloning an averaging method or noise cap data of another type gives null through the
            // as cast.
            clonedItem.AveragingMethod = this.AveragingMethod.Clone() as
                AveragingMethodAlritra;
            clonedItem.NoiseCapData = this.NoiseCapData.Clone() as
                NoiseCapData;
            clonedItem.SetFrequencyCenter(FrequencyCenter);
            // A spacing that was never set stays at its default in the clone.
            if (Scs != 0)
            {
                clonedItem.SetScs(Scs);
            }
            clonedItem.SetSensitivity(Sensitivity);
            clonedItem.TraceCollection = this.TraceCollection.Clone() as
                ITraceCollectionN5GAlritra;
            SubMeasurementN5GAlritra clonedN5G = clonedItem as SubMeasurementN5GAlritra;
            if (clonedN5G != null)
            {
                clonedN5G._noOfSignalsUsed = _noOfSignalsUsed;
                clonedN5G._commonValues = new List<ITraceCommonValueN5GAlritra>(_commonValues);
            }
            return clonedItem;
        }
        #endregion
    }
}
