using System;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// 5G trace parameters add nothing to the base; TraceN5G casts its params back to this
    /// interface.
    /// </summary>
    [Serializable]
    public class TraceParamsN5G : TraceParams, ITraceParamsN5G
    {
        public TraceParamsN5G(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }

        #region ITraceParamsN5G Members
        #endregion ITraceParamsN5G Members
    }
}
