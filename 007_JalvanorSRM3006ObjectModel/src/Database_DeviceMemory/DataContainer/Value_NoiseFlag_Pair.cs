/*
 * Pairs a level with its noise flag; both are fixed at construction, and equality and hashing work
 * on the two values rather than on the object reference.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// A level with its noise flag; set once in the constructor.
    /// </summary>
    [Serializable]
    public class Value_NoiseFlag_Pair : IValue_NoiseFlag_Pair
    {
        private readonly float _value;
        private readonly NoiseFlagsAlritra _flag;

        public Value_NoiseFlag_Pair(float value, NoiseFlagsAlritra flag)
        {
            _value = value;
            _flag = flag;
        }

        public float Value
        {
            get { return _value; }
        }

        public NoiseFlagsAlritra Flag
        {
            get { return _flag; }
        }

        public override bool Equals(object obj)
        {
            // Any IValue_NoiseFlag_Pair implementation can be equal to this one, not only this
            // class.
            IValue_NoiseFlag_Pair other = obj as IValue_NoiseFlag_Pair;
            if (other == null)
            {
                return false;
            }
            // float.Equals treats two NaN levels as equal, which the == operator would not.
            return other.Value.Equals(_value) && other.Flag == _flag;
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode() ^ _flag.GetHashCode();
        }
    }
}
