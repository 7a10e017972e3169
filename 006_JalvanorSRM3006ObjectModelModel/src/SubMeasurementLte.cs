using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// An LTE dataset: its traces per signal, the signals it holds traces for and the signals
    /// selected on the device.
    /// </summary>
    [Serializable]
    public class SubMeasurementLte : SubMeasurement, ISubMeasurementLte
    {
        #region fields

        private int _noOfSignalsUsed;

        [NonSerialized]
        private int _noOfSignalsSelected;

        [NonSerialized]
        private IList<TraceTypes> _resultTypesUsed;

        [NonSerialized]
        private ISignalsUsed _signalsUsed;

        [NonSerialized]
        private ISignalsSelected _signalsSelected;

        #endregion fields

        #region constructors

        /// <summary>
        /// Standard constructor
        /// </summary>
        public SubMeasurementLte(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo, ISetupLte aSetupSpecialized,
            ITraceCollectionLte aTraceCollectionSpecialized, bool aMeasurementOverdriven, int aNoOfSignalsUsed)
            : base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
        {
            _noOfSignalsUsed = aNoOfSignalsUsed;
            initializeSubMeasurement();
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory (LTE or LTE TDD)
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SubMeasurementLte(ISubMeasurementLteAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
            _noOfSignalsUsed = aSubMeasurementAlritra.NoOfSignals;
            initializeSubMeasurement();
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Number of selected signals
        /// </summary>
        public int NoOfSignalsSelected
        {
            get { return _noOfSignalsSelected; }
            set { _noOfSignalsSelected = value; }
        }

        /// <summary>
        /// Number of signals the device measured
        /// </summary>
        public int NoOfSignalsUsed
        {
            get { return _noOfSignalsUsed; }
            set { _noOfSignalsUsed = value; }
        }

        /// <summary>
        /// Setup of the dataset
        /// </summary>
        public ISetupLte SetupLte
        {
            get { return (ISetupLte)_setupCommon; }
        }

        /// <summary>
        /// The statistics (trace series types) the dataset holds
        /// </summary>
        public IList<TraceTypes> ResultTypesUsed
        {
            get { return _resultTypesUsed; }
        }

        /// <summary>
        /// The signals selected on the device
        /// </summary>
        public ISignalsSelected SignalsSelected
        {
            get { return _signalsSelected; }
        }

        /// <summary>
        /// The signals the dataset holds traces for
        /// </summary>
        public ISignalsUsed SignalsUsed
        {
            get { return _signalsUsed; }
        }

        /// <summary>
        /// Traces of the dataset
        /// </summary>
        public ITraceCollectionLte TraceCollectionLte
        {
            get { return (ITraceCollectionLte)_traceCollection; }
        }

        #endregion properties

        #region functions

        [OnDeserialized]
        private void onDeserialized(StreamingContext aContext)
        {
            initializeSubMeasurement();
        }

        /// <summary>
        /// Works out the statistics and signals of the traces. The results are not serialized, so
        /// a dataset read back from a file calls this again.
        /// </summary>
        public new void initializeSubMeasurement()
        {
            if (_resultTypesUsed != null && _signalsUsed != null && _signalsSelected != null)
            {
                return;
            }

            _resultTypesUsed = new List<TraceTypes>();
            _signalsUsed = new SignalsUsed();
            _signalsSelected = new SignalsSelected();
            if (TraceCollectionLte != null)
            {
                foreach (ITraceLte trace in TraceCollectionLte)
                {
                    TraceTypes traceType = trace.TraceParams.Tracetype.GetTraceSeriesType();
                    if (!_resultTypesUsed.Contains(traceType))
                    {
                        _resultTypesUsed.Add(traceType);
                    }

                    if (!_signalsUsed.Contains(trace.SignalType))
                    {
                        _signalsUsed.Add(trace.SignalType);
                    }

                    if (trace.SignalSelected && !_signalsSelected.Contains(trace.SignalType))
                    {
                        _signalsSelected.Add(trace.SignalType);
                    }
                }
            }

            _noOfSignalsSelected = _signalsSelected.Count;
        }

        #endregion functions
    }
}
