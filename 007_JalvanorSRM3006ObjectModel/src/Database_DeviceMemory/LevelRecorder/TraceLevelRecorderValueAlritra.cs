/*
 * A single level recorder value: the float level kept by the value base, plus a noise flag that is
 * set once at construction, since the field is readonly and has no setter.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder
{
    /// <summary>
    /// The value of a level recorder trace with its noise flag.
    /// </summary>
    [Serializable]
    public class TraceLevelRecorderValueAlritra : TraceValueAlritra, ITraceLevelRecorderValueAlritra
    {
        private readonly NoiseFlagsAlritra _noiseFlag;

        public TraceLevelRecorderValueAlritra(float value, NoiseFlagsAlritra noiseFlag)
            : base(value)
        {
            _noiseFlag = noiseFlag;
        }

        public NoiseFlagsAlritra NoiseFlag
        {
            get { return _noiseFlag; }
        }

        public override bool Equals(object obj)
        {
            TraceLevelRecorderValueAlritra other = obj as TraceLevelRecorderValueAlritra;
            // Equal only if the other object is this class, the base level matches and the noise
            // flags are the same; a plain base value with the same level is not equal.
            return other != null && base.Equals(obj) && other._noiseFlag == _noiseFlag;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
