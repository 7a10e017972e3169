using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A trace of a safety evaluation dataset: one value per service, then the value of the
    /// "Others" (the rest of the band, only when it was measured) and the total.
    /// </summary>
    [Serializable]
    public class TraceSafety : TraceAsValues, ITraceSafety
    {
        #region constructors

        /// <summary>
        /// Constructor of an empty trace
        /// </summary>
        /// <param name="aTraceParamsSafety">parameters of the trace</param>
        public TraceSafety(ITraceParamsSafety aTraceParamsSafety)
            : base(aTraceParamsSafety)
        {
        }

        /// <summary>
        /// Constructor from a trace read from the device memory
        /// </summary>
        /// <param name="aTraceSafetyAlritra">trace read from the device memory</param>
        /// <param name="aIsOthersValueValid">the "Others" value was measured</param>
        public TraceSafety(ITraceSafetyAlritra aTraceSafetyAlritra, bool aIsOthersValueValid)
            : base(new TraceParamsSafety(TraceTypeConvert.GetTraceTypes(aTraceSafetyAlritra.Tracetype), aTraceSafetyAlritra.Overdriven),
                   aTraceSafetyAlritra.TraceValues.Count + 2)
        {
            foreach (ITraceSafetyValueAlritra traceValueAlritra in aTraceSafetyAlritra.TraceValues)
            {
                Add(new TraceValueSafety(traceValueAlritra.TraceBaseValue, traceValueAlritra.NoiseFlag.GetNoiseFlag()));
            }

            if (aIsOthersValueValid)
            {
                Add(new TraceValueSafety(aTraceSafetyAlritra.OthersValue, aTraceSafetyAlritra.OthersNoiseFlag.GetNoiseFlag()));
            }

            Add(new TraceValueSafety(aTraceSafetyAlritra.TotalValue, aTraceSafetyAlritra.TotalNoiseFlag.GetNoiseFlag()));
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Parameters of the trace
        /// </summary>
        public ITraceParamsSafety TraceParamsSafety
        {
            get { return (ITraceParamsSafety)_traceParams; }
        }

        #endregion properties
    }
}
