using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces
{
    /// <summary>
    /// A level recorder trace.
    /// </summary>
    public interface ITraceLevelRecorderAlritra : ITraceBaseGeneric<float, ITraceLevelRecorderValueAlritra>
    {
    }
}
