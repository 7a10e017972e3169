/*
 * Holds one 5G NR trace of one signal. On top of the trace type and overdrive flag kept by the
 * base class, it stores the total level, the analog value with its noise flag pair, the signal
 * type and whether the signal is selected. These four fields are set only in the constructor.
 * Equals adds them to the base comparison, while the hash code is left to the base.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G
{
    /// <summary>
    /// The 5G NR trace of one signal: total level, analog level and the values.
    /// </summary>
    [Serializable]
    public class TraceN5GAlritra : TraceAlritra<ITraceValueN5GAlritra>, ITraceN5GAlritra
    {
        private readonly float _total;
        private readonly IValue_NoiseFlag_Pair _analog;
        private readonly SignalType _signalType;
        private readonly bool _signalSelected;

        /// <summary>
        /// All four extra values are stored as given without checks, so a null analog pair is kept
        /// as null.
        /// </summary>
        public TraceN5GAlritra(TraceType traceType, bool overdriven, float total, IValue_NoiseFlag_Pair analog,
            SignalType signalType, bool signalSelected)
            : base(traceType, overdriven)
        {
            _total = total;
            _analog = analog;
            _signalType = signalType;
            _signalSelected = signalSelected;
        }

        public IValue_NoiseFlag_Pair Analog
        {
            get { return _analog; }
        }

        public float Total
        {
            get { return _total; }
        }

        public SignalType SignalType
        {
            get { return _signalType; }
        }

        public bool SignalSelected
        {
            get { return _signalSelected; }
        }

        public override bool Equals(object obj)
        {
            // A null or any object that is not a TraceN5GAlritra fails the as-cast and yields
            // false. The analog pair goes through the static object.Equals, so two null pairs
            // count as equal.
            TraceN5GAlritra other = obj as TraceN5GAlritra;
            return other != null && base.Equals(obj) && other._total.Equals(_total) &&
                   Equals(other._analog, _analog) && other._signalType == _signalType &&
                   other._signalSelected == _signalSelected;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
