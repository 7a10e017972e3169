/*
 * A single spectrum level, stored entirely by the base value class.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum
{
    /// <summary>
    /// A level of a spectrum trace.
    /// </summary>
    [Serializable]
    public class TraceSpectrumValueAlritra : TraceValueAlritra, ITraceSpectrumValueAlritra
    {
        public TraceSpectrumValueAlritra(float value)
            : base(value)
        {
        }
    }
}
