using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces
{
    /// <summary>
    /// Single level recorder trace value; the noise flag marks values that lie at the noise floor.
    /// </summary>
    public interface ITraceLevelRecorderValueAlritra: ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
        /// <summary>
        /// Used in OWS Mode to exclude noise floor for measurment
        /// </summary>
        NoiseFlagsAlritra NoiseFlag { get; }
    }
}
