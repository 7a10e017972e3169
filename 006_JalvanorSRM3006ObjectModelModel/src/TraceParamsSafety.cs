/*
 * Safety trace parameters that only forward the trace type and overdriven flag to TraceParams,
 * keeping no state of their own.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParamsSafety : TraceParams, ITraceParamsSafety
    {
        #region PublicConstructionMethods

        public TraceParamsSafety(TraceTypes aTraceType, bool aOverdriven) :
            base(aTraceType, aOverdriven)
        {
        }

        #endregion
    }
}
