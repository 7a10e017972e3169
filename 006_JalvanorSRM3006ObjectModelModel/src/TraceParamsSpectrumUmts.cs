/*
 * Declares the spectrum and UMTS trace parameter types, each of which only forwards the trace type
 * and overdriven flag to TraceParams. They add no members of their own. Their distinct types let
 * traces such as TraceSpectrum cast their stored params back to the matching interface.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class TraceParamsSpectrum : TraceParams, ITraceParamsSpectrum
    {
        public TraceParamsSpectrum(ObjectModel.Model.Interfaces.TraceTypes traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }

        #region ITraceParamsSpectrum members
        #endregion ITraceParamsSpectrum members

    }
}

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class TraceParamsUmts : TraceParams, ITraceParamsUmts
    {
        public TraceParamsUmts(TraceTypes traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }

        #region ITraceParamsUmts Members
        #endregion ITraceParamsUmts Members
    }
}
