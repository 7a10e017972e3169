using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces
{
    /// <summary>
    /// The level of one scrambling code of a UMTS trace.
    /// </summary>
    public interface ITraceUmtsValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
        short Code { get; }

        bool Selected { get; }
    }
}
