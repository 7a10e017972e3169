/*
 * Represents one group's value in a condensed safety evaluation trace. The base trace value keeps
 * the float, and this class adds a noise flag and the group's name. Both added fields are readonly
 * and are taken unchecked by the constructor, so a value cannot change after it is made.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety_Condensd
{
    /// <summary>
    /// The value of one service group of a condensed safety evaluation trace.
    /// </summary>
    [Serializable]
    public class TraceSafety_ConValueAlritra : TraceValueAlritra, ITraceSafety_ConValueAlritra
    {
        private readonly NoiseFlagsAlritra _noiseFlag;
        private readonly string _groupName;

        public TraceSafety_ConValueAlritra(float value, NoiseFlagsAlritra noiseFlag, string groupName)
            : base(value)
        {
            _noiseFlag = noiseFlag;
            _groupName = groupName;
        }

        public NoiseFlagsAlritra NoiseFlag
        {
            get { return _noiseFlag; }
        }

        public string GroupName
        {
            get { return _groupName; }
        }

        public override bool Equals(object obj)
        {
            TraceSafety_ConValueAlritra other = obj as TraceSafety_ConValueAlritra;
            // Group names are compared with the string == operator, which compares contents
            // ordinally and treats two nulls as equal.
            return other != null && base.Equals(obj) && other._noiseFlag == _noiseFlag && other._groupName == _groupName;
        }

        public override int GetHashCode()
        {
            // Values that differ only in flag or name share the base hash code.
            return base.GetHashCode();
        }
    }
}
