/*
 * Scope trace parameters that add no state; trace type and overdriven flag pass unchanged to the
 * TraceParams constructor.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParamsScope : TraceParams, ITraceParamsScope
    {
        #region PublicConstructionMethods

        public TraceParamsScope(TraceTypes traceType, bool overdriven) :
            base(traceType, overdriven)
        {
        }

        #endregion
    }
}
