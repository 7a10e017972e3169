using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces
{
    /// <summary>
    /// A spectrum trace: one level per frequency step.
    /// </summary>
    public interface ITraceSpectrumAlritra : ITraceBaseGeneric<float, ITraceSpectrumValueAlritra>
    {
    }
}
