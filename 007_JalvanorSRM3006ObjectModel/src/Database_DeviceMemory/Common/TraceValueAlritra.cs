/*
 * Immutable trace value holding a single float level; Clone, Equals and GetHashCode all rest on
 * that one field, which is set only in the constructor.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common
{
    /// <summary>
    /// A trace value with a level; set once in the constructor.
    /// </summary>
    [Serializable]
    public class TraceValueAlritra : ITraceBaseValue, ITraceBaseValueGeneric<float>
    {
        private readonly float _traceBaseValue;

        public TraceValueAlritra(float value)
        {
            _traceBaseValue = value;
        }

        public float TraceBaseValue
        {
            get { return _traceBaseValue; }
        }

        public object Clone()
        {
            // A shallow copy is a full copy here because the only field is a float.
            return MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            TraceValueAlritra other = obj as TraceValueAlritra;
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            // float.Equals, unlike ==, treats two NaN levels as equal.
            return other._traceBaseValue.Equals(_traceBaseValue);
        }

        public override int GetHashCode()
        {
            return _traceBaseValue.GetHashCode();
        }
    }
}
