/*
 * SafetyCon trace parameters with nothing of their own; the constructor passes trace type and
 * overdriven flag to TraceParams.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParamsSafetyCon : TraceParams, ITraceParamsSafetyCon
    {
        #region PublicConstructionMethods

        public TraceParamsSafetyCon(TraceTypes traceType, bool overdriven) :
            base(traceType, overdriven)
        {
        }

        #endregion
    }
}
