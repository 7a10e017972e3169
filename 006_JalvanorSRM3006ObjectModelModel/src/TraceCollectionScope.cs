/*
 * Collects the scope traces of one measurement together with a list of per-value overdriven flags.
 * The record-based constructor creates the collection parameters from the record's maximum value
 * count and its trigger state, mapped by getTriggerState. It then adds one TraceScope for each
 * trace type the record provides, and reads overdriven flags from the sub-measurement's
 * AdditionalOverdrivenData, one per value of the last trace added.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceCollectionScope
      : TraceCollection<ITraceScopeAlritra, ITraceScopeValueAlritra>, ITraceCollectionScope
    {
        /// <summary>
        /// Holds the caller's list as passed, or one flag per value of the last added trace when
        /// built from device records.
        /// </summary>
        private readonly IList<bool> _overdrivenTraceValues;
        public TraceCollectionScope(ITraceCollectionParamsScope aTraceCollectionParamsScope,
                               IList<bool> aOverdrivenTraceValues)
            : base(aTraceCollectionParamsScope)
        {
            _overdrivenTraceValues = aOverdrivenTraceValues;
        }

        public TraceCollectionScope(ITraceCollectionScopeAlritra aTraceCollectionScopeAlritra, ISubMeasurementScopeAlritra aSubMeasurementScopeAlritra)
            : base(new TraceCollectionParamsScope(aTraceCollectionScopeAlritra.MaxNumberOfValues,
                                            getTriggerState(aTraceCollectionScopeAlritra)))
        {
            // Ends up holding the last trace added, whose values set how many overdriven flags are
            // read below.
            ITraceScope aTraceNew = null;
            try
            {
                // Traces are added in the declaration order of TraceTypes, skipping types the
                // record does not carry.
                foreach (TraceTypes traceType in Enum.GetValues(typeof(TraceTypes)))
                {
                    if (IsTraceAvailable(traceType, aTraceCollectionScopeAlritra))
                    {
                        ITraceScopeAlritra lTraceScopeAlritra = aTraceCollectionScopeAlritra.GetTrace(TraceTypeConvert.GetTraceTypeAlritra(traceType));
                        aTraceNew = new TraceScope(lTraceScopeAlritra, TraceCollectionParamsScope.MaxNumberOfValues);
                        Add(aTraceNew);
                    }
                }

                _overdrivenTraceValues = new List<bool>();
                int i = 0;
                // Index i walks AdditionalOverdrivenData in step with the trace's values, so value
                // n maps to flag n. For example, a trace with 3 values reads flags 0, 1 and 2.
                foreach (ITraceValue lTraceValue in aTraceNew)
                {
                    var xx = (ITraceValueScope)lTraceValue;
                    _overdrivenTraceValues.Add(aSubMeasurementScopeAlritra.AdditionalOverdrivenData[i++]);
                }
            }
            catch (Exception aException)
            {
                string foo = aException.Message;
                // A matching message returns early and keeps the flags read so far. Any other
                // exception is caught too and the constructor ends the same way.
                if (aException.Message == "Index is out-of-bounds.")
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Hides the base GetTrace and casts its result to ITraceScope; a trace of another type
        /// would throw InvalidCastException.
        /// </summary>
        public new ITraceScope GetTrace(TraceTypes aTraceType)
        {
            return (ITraceScope)base.GetTrace(aTraceType);
        }

        #region PublicProperties

        public IList<bool> OverdrivenTraceValues
        {
            get { return _overdrivenTraceValues; }
        }

        /// <summary>
        /// The cast holds because both constructors give the base scope collection parameters.
        /// </summary>
        public ITraceCollectionParamsScope TraceCollectionParamsScope
        {
            get { return (ITraceCollectionParamsScope)_traceCollectionParams; }
        }

        #endregion

        /// <summary>
        /// Maps each device trigger state one to one onto the model enum. A value matching no case
        /// yields TriggerState.NO.
        /// </summary>
        private static TriggerState getTriggerState(ITraceCollectionScopeAlritra aTraceCollectionScopeAlritra)
        {
            TriggerState lTriggerState = TriggerState.NO;

            switch (aTraceCollectionScopeAlritra.Triggerstate)
            {
                case TriggerStateAlritra.ARMED:
                    lTriggerState = TriggerState.ARMED;
                    break;

                case TriggerStateAlritra.NO:
                    lTriggerState = TriggerState.NO;
                    break;

                case TriggerStateAlritra.STOPPED:
                    lTriggerState = TriggerState.STOPPED;
                    break;

                case TriggerStateAlritra.TRIGGERED:
                    lTriggerState = TriggerState.TRIGGERED;
                    break;

                case TriggerStateAlritra.WAIT_ARMING:
                    lTriggerState = TriggerState.WAIT_ARMING;
                    break;

                case TriggerStateAlritra.WAIT_HOLDOFF:
                    lTriggerState = TriggerState.WAIT_HOLDOFF;
                    break;

                case TriggerStateAlritra.WAIT_NEXT_TRIGGER:
                    lTriggerState = TriggerState.WAIT_NEXT_TRIGGER;
                    break;
            }

            return lTriggerState;
        }
    }
}
