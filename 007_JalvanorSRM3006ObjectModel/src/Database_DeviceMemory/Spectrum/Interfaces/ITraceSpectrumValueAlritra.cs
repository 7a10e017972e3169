using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces
{
    /// <summary>
    /// A level of a spectrum trace.
    /// </summary>
    public interface ITraceSpectrumValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
    }
}
