using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A trace of a condensed safety evaluation dataset: one value per group of services, then the
    /// value of the "Others" (only when it was measured) and the total.
    /// </summary>
    [Serializable]
    public class TraceSafetyCon : TraceAsValues, ITraceSafetyCon
    {
        #region fields

        /// <summary>
        /// Group name of the "Others" value
        /// </summary>
        private const string OthersGroupName = "Others";

        /// <summary>
        /// Group name of the total value
        /// </summary>
        private const string TotalGroupName = "Total";

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of an empty trace
        /// </summary>
        /// <param name="aTraceParamsSafetyCon">parameters of the trace</param>
        public TraceSafetyCon(ITraceParamsSafetyCon aTraceParamsSafetyCon)
            : base(aTraceParamsSafetyCon)
        {
        }

        /// <summary>
        /// Constructor from a trace read from the device memory
        /// </summary>
        /// <param name="aTraceSafetyConAlritra">trace read from the device memory</param>
        /// <param name="aIsOthersValueValid">the "Others" value was measured</param>
        public TraceSafetyCon(ITraceSafety_ConAlritra aTraceSafetyConAlritra, bool aIsOthersValueValid)
            : base(new TraceParamsSafetyCon(TraceTypeConvert.GetTraceTypes(aTraceSafetyConAlritra.Tracetype), aTraceSafetyConAlritra.Overdriven),
                   aTraceSafetyConAlritra.TraceValues.Count + 2)
        {
            foreach (ITraceSafety_ConValueAlritra traceValueAlritra in aTraceSafetyConAlritra.TraceValues)
            {
                Add(new TraceValueSafetyCon(traceValueAlritra.TraceBaseValue, traceValueAlritra.NoiseFlag.GetNoiseFlag(), traceValueAlritra.GroupName));
            }

            if (aIsOthersValueValid)
            {
                Add(new TraceValueSafetyCon(aTraceSafetyConAlritra.OthersValue, aTraceSafetyConAlritra.OthersNoiseFlag.GetNoiseFlag(), OthersGroupName));
            }

            Add(new TraceValueSafetyCon(aTraceSafetyConAlritra.TotalValue, aTraceSafetyConAlritra.TotalNoiseFlag.GetNoiseFlag(), TotalGroupName));
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Parameters of the trace
        /// </summary>
        public ITraceParamsSafetyCon TraceParamsSafetyCon
        {
            get { return (ITraceParamsSafetyCon)_traceParams; }
        }

        #endregion properties
    }
}
