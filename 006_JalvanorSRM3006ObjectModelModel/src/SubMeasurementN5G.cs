/*
 * Represents an N5G sub-measurement and derives three summary lists from its trace collection: the
 * distinct result types, the distinct signal types, and the distinct signal types flagged
 * selected. These lists and the selected count are not serialized. initializeSubMeasurement
 * rebuilds them from the traces after either constructor and after deserialization. The
 * used-signal count is stored separately and serialized as given, never recounted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [Serializable]
    public class SubMeasurementN5G : SubMeasurement, ISubMeasurementN5G
    {
        /// <summary>
        /// Comes from the constructor argument, the record or the setter, and is never compared
        /// with SignalsUsed.Count.
        /// </summary>
        private int _noOfSignalsUsed;
        [NonSerialized]
        private int _noOfSignalsSelected;
        [NonSerialized]
        private IList<TraceTypes> _resultTypesUsed;
        [NonSerialized]
        private ISignalsUsed _signalsUsed;
        [NonSerialized]
        private ISignalsSelected _signalsSelected;

        public SubMeasurementN5G(
         IMeasurementFrame aMeasurementFrame,
         IDatasetInfo aDatasetInfo,
         ISetupN5G aSetupSpecialized,
         ITraceCollectionN5G aTraceCollectionSpecialized,
         bool aMeasurementOverdriven,
         int aNoOfSignalsUsed) : base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
        {
            // Set before initializeSubMeasurement, which reads the traces the base constructor has
            // already received.
            _noOfSignalsUsed = aNoOfSignalsUsed;
            initializeSubMeasurement();
        }
        public SubMeasurementN5G(ISubMeasurementN5GAlritra aSubMeasurementAlritra) : base(aSubMeasurementAlritra)
        {
            _noOfSignalsUsed = aSubMeasurementAlritra.NoOfSignalsUsed;
            initializeSubMeasurement();
        }
        /// <summary>
        /// After deserialization the non-serialized fields are null or zero, so the null check in
        /// initializeSubMeasurement passes and everything derived is rebuilt.
        /// </summary>
        [OnDeserialized]
        private void onDeserialized(StreamingContext aContext)
        {
            initializeSubMeasurement();
        }

        /// <summary>
        /// Rebuilds the three lists and the selected count only when a list is null. Once they are
        /// built, further calls change nothing, even if the traces have changed.
        /// </summary>
        public void initializeSubMeasurement()
        {
            if (_resultTypesUsed == null ||
                _signalsSelected == null ||
                _signalsUsed == null)
            {
                _resultTypesUsed = getResultTypesUsed();
                _signalsUsed = getSignalsUsed();
                _signalsSelected = getSignalsSelected();
                _noOfSignalsSelected = _signalsSelected.Count;
            }
        }
        [SuppressMessage("ReSharper", "SuggestVarOrType_Elsewhere")]
        private IList<TraceTypes> getResultTypesUsed()
        {
            // Keeps each trace series type once, in the order the traces first show it; for
            // example, traces of types X, Y, X give [X, Y].
            IList<TraceTypes> traceTypesUsed = new List<TraceTypes>();
            foreach (ITraceN5G trace in TraceCollectionN5G)
            {
                TraceTypes traceType = trace.TraceParams.Tracetype.GetTraceSeriesType();
                if (!traceTypesUsed.Contains(traceType))
                {
                    traceTypesUsed.Add(traceType);
                }
            }
            return traceTypesUsed;
        }
        [SuppressMessage("ReSharper", "SuggestVarOrType_Elsewhere")]
        private ISignalsSelected getSignalsSelected()
        {
            ISignalsSelected signalsSelected = new SignalsSelected();
            foreach (ITraceN5G trace in TraceCollectionN5G)
            {
                SignalTypes signalType = trace.SignalType;
                bool signalSelected = trace.SignalSelected;
                // Example: signal A unselected, then A selected, then B unselected yields [A],
                // because a type counts if any of its traces is selected.
                if (signalSelected && !signalsSelected.Contains(signalType))
                {
                    signalsSelected.Add(signalType);
                }
            }
            return signalsSelected;
        }
        [SuppressMessage("ReSharper", "SuggestVarOrType_Elsewhere")]
        private ISignalsUsed getSignalsUsed()
        {
            ISignalsUsed signalsUsed = new SignalsUsed();
            // Collects every distinct signal type whether or not it is selected, so
            // SignalsSelected holds a subset of this list.
            foreach (ITraceN5G trace in TraceCollectionN5G)
            {
                SignalTypes signalType = trace.SignalType;
                if (!signalsUsed.Contains(signalType))
                {
                    signalsUsed.Add(signalType);
                }
            }
            return signalsUsed;
        }

        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public IList<TraceTypes> ResultTypesUsed
        {
            get { return _resultTypesUsed; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ISetupN5G SetupN5G
        {
            // Casts the setup held by the base back to ISetupN5G; the first constructor passes an
            // ISetupN5G to the base.
            get { return (ISetupN5G)_setupCommon; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public int NoOfSignalsUsed
        {
            get { return _noOfSignalsUsed; }
            set { _noOfSignalsUsed = value; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ISignalsUsed SignalsUsed
        {
            get { return _signalsUsed; }
        }

        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public int NoOfSignalsSelected
        {
            get { return _noOfSignalsSelected; }
            set { _noOfSignalsSelected = value; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ISignalsSelected SignalsSelected
        {
            get { return _signalsSelected; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ITraceCollectionN5G TraceCollectionN5G
        {
            // Casts the base trace collection to the N5G type; all three derived lists read the
            // traces through this cast.
            get { return (ITraceCollectionN5G)_traceCollection; }
        }
    }
}
