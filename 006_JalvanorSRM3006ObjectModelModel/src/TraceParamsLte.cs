/*
 * LTE trace parameters that add nothing; the constructor only forwards trace type and overdriven
 * flag to TraceParams.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParamsLte : TraceParams, ITraceParamsLte
    {
        #region PublicConstructionMethods

        public TraceParamsLte(TraceTypes traceType, bool overdriven) :
            base(traceType, overdriven)
        {
        }

        #endregion
    }
}
