/*
 * N5G trace parameters with no extra state; trace type and overdriven flag are simply handed to
 * TraceParams.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParamsN5G : TraceParams, ITraceParamsN5G
    {
        #region PublicConstructionMethods

        public TraceParamsN5G(TraceTypes traceType, bool overdriven) :
            base(traceType, overdriven)
        {
        }

        #endregion
    }
}
