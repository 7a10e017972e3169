/*
 * Level recorder trace parameters with no state of their own; the trace type and overdriven flag
 * go straight to TraceParams.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParamsLevelRecorder : TraceParams, ITraceParamsLevelRecorder
    {
        #region PublicConstructionMethods

        public TraceParamsLevelRecorder(TraceTypes traceType, bool overdriven) :
            base(traceType, overdriven)
        {
        }

        #endregion
    }
}
