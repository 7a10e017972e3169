/*
 * A spectrum trace that adds nothing to the generic trace: its type and overdriven flag go
 * straight to the base constructor.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum
{
    /// <summary>
    /// A spectrum trace.
    /// </summary>
    [Serializable]
    public class TraceSpectrumAlritra : TraceAlritra<ITraceSpectrumValueAlritra>, ITraceSpectrumAlritra
    {
        public TraceSpectrumAlritra(TraceType traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }
    }
}
