using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A trace of a level recorder dataset: one level with its noise flag per recording step.
    /// </summary>
    [Serializable]
    public class TraceLevelRecorder : TraceAsValues, ITraceLevelRecorder
    {
        #region constructors

        /// <summary>
        /// Constructor of an empty trace
        /// </summary>
        /// <param name="aTraceParamsLevelRecorder">parameters of the trace</param>
        public TraceLevelRecorder(ITraceParamsLevelRecorder aTraceParamsLevelRecorder)
            : base(aTraceParamsLevelRecorder)
        {
        }

        /// <summary>
        /// Constructor from a trace read from the device memory
        /// </summary>
        /// <param name="aTraceLevelRecorderAlritra">trace read from the device memory</param>
        public TraceLevelRecorder(ITraceLevelRecorderAlritra aTraceLevelRecorderAlritra)
            : base(new TraceParamsLevelRecorder(TraceTypeConvert.GetTraceTypes(aTraceLevelRecorderAlritra.Tracetype), aTraceLevelRecorderAlritra.Overdriven),
                   aTraceLevelRecorderAlritra.TraceValues.Count)
        {
            foreach (ITraceLevelRecorderValueAlritra traceValueAlritra in aTraceLevelRecorderAlritra.TraceValues)
            {
                Add(new TraceValueLevelRecorder(traceValueAlritra.TraceBaseValue, traceValueAlritra.NoiseFlag.GetNoiseFlag()));
            }
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Parameters of the trace
        /// </summary>
        public ITraceParamsLevelRecorder TraceParamsLevelRecorder
        {
            get { return (ITraceParamsLevelRecorder)_traceParams; }
        }

        #endregion properties
    }
}
