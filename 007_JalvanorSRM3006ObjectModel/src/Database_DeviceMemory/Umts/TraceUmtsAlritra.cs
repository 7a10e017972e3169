/*
 * A UMTS trace that adds two fixed values to the generic trace: a total level and an analog level
 * paired with a noise flag. Both are set once in the constructor and are then compared in Equals.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts
{
    /// <summary>
    /// A UMTS trace: total level, analog level with noise flag and one value per code.
    /// </summary>
    [Serializable]
    public class TraceUmtsAlritra : TraceAlritra<ITraceUmtsValueAlritra>, ITraceUmtsAlritra
    {
        private readonly float _total;
        /// <summary>
        /// Stored as the reference passed in. It may be null, which Equals handles.
        /// </summary>
        private readonly IValue_NoiseFlag_Pair _analog;

        public TraceUmtsAlritra(TraceType traceType, bool overdriven, float total, IValue_NoiseFlag_Pair analog)
            : base(traceType, overdriven)
        {
            _total = total;
            _analog = analog;
        }

        public float Total
        {
            get { return _total; }
        }

        public IValue_NoiseFlag_Pair Analog
        {
            get { return _analog; }
        }

        public override bool Equals(object obj)
        {
            TraceUmtsAlritra other = obj as TraceUmtsAlritra;
            // The static Equals call treats two null analog pairs as equal and a single null as
            // unequal; otherwise it calls the pair's own Equals.
            return other != null && base.Equals(obj) && other._total.Equals(_total) && Equals(other._analog, _analog);
        }

        public override int GetHashCode()
        {
            // Only the base hash is used; the total and the analog pair take part in Equals but
            // not in the hash.
            return base.GetHashCode();
        }
    }
}
