/*
 * Builds a safety trace collection from device-memory records and keeps three pieces of state in
 * step: the traces, one Others value per trace, and a service list. The service list has one row
 * per value of the first added trace, then an Others row when gaps are not ignored, then a Total
 * row. IgnoringGaps on the sub-measurement decides whether Others values count as valid, and that
 * flag is passed to every trace created here.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// For Safety measurements, the trace collection gets initialized with all traces of its type (E or H) present in the subMeasurement
    /// </summary>
    [Serializable]
    public class TraceCollectionSafety : TraceCollection<ITraceSafetyAlritra, ITraceSafetyValueAlritra>, ITraceCollectionSafety
    {
        /// <summary>
        /// True when the sub-measurement does not ignore gaps; it also decides whether the service
        /// list gets an Others row.
        /// </summary>
        private bool _isOthersValueValid;
        private readonly IList<IServiceInfo> _serviceInfoList;
        /// <summary>
        /// Filled in the same loop step as each trace, so entry i is the Others value of trace i
        /// once construction completes.
        /// </summary>
        private IList<ITraceValueSafety> _othersValuesSticky;

        /// <summary>
        /// Adds no traces. The service list is kept as the reference passed in, and the Others list
        /// starts empty.
        /// </summary>
        public TraceCollectionSafety(ITraceCollectionParamsSafety aTraceCollectionParamsSafety, bool aIsOthersValueValid, IList<IServiceInfo> aServiceInfoList) : base(aTraceCollectionParamsSafety)
        {
            _isOthersValueValid = aIsOthersValueValid;
            _serviceInfoList = aServiceInfoList;
            _othersValuesSticky = new List<ITraceValueSafety>();
        }

        public TraceCollectionSafety(ITraceCollectionSafetyAlritra aTraceCollectionSafetyAlritra, ISubMeasurementSafetyAlritra aSubMeasurementSafetyAlritra) : 
                        base (new TraceCollectionParamsSafety(aTraceCollectionSafetyAlritra.NumberSpatialAverages, 
                                                              aTraceCollectionSafetyAlritra.AverageProgress,
                                                              aTraceCollectionSafetyAlritra.SweepCounter,
                                                              aTraceCollectionSafetyAlritra.SweepTime))
        {
            // Any exception ends construction silently and keeps the traces added so far. If it
            // happens before the service list is built, ServiceInfoList stays empty.
            _serviceInfoList = new List<IServiceInfo>();
            try
            {
                // Read inside the try, so if this read throws, the flag stays false and the Others
                // list stays null.
                _isOthersValueValid = !(aSubMeasurementSafetyAlritra.IgnoringGaps);
                _othersValuesSticky = new List<ITraceValueSafety>();

                bool atLeastOneTracePresent = false;
                // Enum order decides trace order, and the first trace added becomes the primary
                // trace used for the service list.
                foreach (TraceTypes traceTypeAppl in Enum.GetValues(typeof(TraceTypes)))
                {
                    if (IsTraceAvailable(traceTypeAppl, aTraceCollectionSafetyAlritra))
                    {
                        ITraceSafetyAlritra traceSafetyAlritra = aTraceCollectionSafetyAlritra.GetTrace(traceTypeAppl.GetTraceTypeAlritra());
                        ITraceSafety traceSafety = new TraceSafety(traceSafetyAlritra, _isOthersValueValid);
                        Add(traceSafety);
                        atLeastOneTracePresent = true;

                        // Store Others Value (from SRM Dev Mem: part of error and gap protocol)
                        ITraceValueSafety traceValueOthers = new TraceValueSafety(traceSafetyAlritra.OthersValue,
                                                                                  traceSafetyAlritra.OthersNoiseFlag.GetNoiseFlag());
                        _othersValuesSticky.Add(traceValueOthers);
                    }
                }
                // Determine ServiceInfoList
                if (atLeastOneTracePresent)
                {
                    // Replaces the empty list assigned before the try with a new one.
                    _serviceInfoList = new List<IServiceInfo>();
                    TraceType PrimaryTraceType = this[0].TraceParams.Tracetype.GetTraceTypeAlritra(); // it's either E or H
                    // Adds one row per value of the primary trace, carrying its service name,
                    // frequency range and Rbw.
                    foreach (var traceValue in aTraceCollectionSafetyAlritra.GetTrace(PrimaryTraceType).TraceValues)
                    {
                        IServiceInfo serviceInfo = new ServiceInfo(traceValue.ServiceName,
                                                                   traceValue.FrequencyMinimum,
                                                                   traceValue.FrequencyMaximum,
                                                                   traceValue.Rbw);
                        _serviceInfoList.Add(serviceInfo);
                    }
                    // Example: three primary values with gaps not ignored give five rows (the
                    // three values, Others and Total); with gaps ignored, they give four.
                    if (_isOthersValueValid)
                    {
                        // Add "Others" as an item to _serviceInfoList
                        _serviceInfoList.Add(new ServiceInfo("Others", 0, 0, 0));
                    }

                    // Add "Total" as an item to _serviceInfoList
                    _serviceInfoList.Add(new ServiceInfo("Total", 0, 0, 0));
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// Casts the base lookup result to the safety trace interface.
        /// </summary>
        public ITraceSafety GetTrace(TraceTypes aTraceType)
        {
            return (ITraceSafety)base.GetTrace(aTraceType);
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public bool IsOthersValueValid
        {
            get { return _isOthersValueValid; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public IList<ITraceValueSafety> OthersValuesSticky
        {
            // The setter replaces the whole list, so its entries need not line up with the traces
            // afterwards.
            get { return _othersValuesSticky; }
            set { _othersValuesSticky = value; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public IList<IServiceInfo> ServiceInfoList
        {
            get { return _serviceInfoList; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public ITraceCollectionParamsSafety TraceCollectionParamsSafety
        {
            // Returns the parameters given to the base constructor, cast back to the safety
            // interface.
            get { return (ITraceCollectionParamsSafety)_traceCollectionParams; }
        }
    }
}
