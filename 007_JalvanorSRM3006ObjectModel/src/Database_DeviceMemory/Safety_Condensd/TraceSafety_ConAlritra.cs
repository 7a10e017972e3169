/*
 * Models one condensed safety evaluation trace. The base trace holds the per-group values, and
 * this class adds a total value and an others value, each paired with a noise flag. Both flags
 * start as Unchecked and both values as 0 until set. Each TrySet method stores a value together
 * with its flag, so a flag always describes the value beside it. Equals compares the base state
 * and all four added fields, while GetHashCode relies on the base alone.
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
    /// A condensed safety evaluation trace: one value per service group, the total and the others value.
    /// </summary>
    [Serializable]
    public class TraceSafety_ConAlritra : TraceAlritra<ITraceSafety_ConValueAlritra>, ITraceSafety_ConAlritra
    {
        private float _totalValue;
        private NoiseFlagsAlritra _totalNoiseFlag = NoiseFlagsAlritra.Unchecked;
        private float _othersValue;
        private NoiseFlagsAlritra _othersNoiseFlag = NoiseFlagsAlritra.Unchecked;

        public TraceSafety_ConAlritra(TraceType traceType, bool overdriven)
            : base(traceType, overdriven)
        {
        }

        public float TotalValue
        {
            get { return _totalValue; }
        }

        public NoiseFlagsAlritra TotalNoiseFlag
        {
            get { return _totalNoiseFlag; }
        }

        public float OthersValue
        {
            get { return _othersValue; }
        }

        public NoiseFlagsAlritra OthersNoiseFlag
        {
            get { return _othersNoiseFlag; }
        }

        /// <summary>
        /// A value that is not a number is refused.
        /// </summary>
        public bool TrySetTotalValue(float value, NoiseFlagsAlritra noiseFlag)
        {
            // NaN fails before anything is written. On refusal the previous value and its flag
            // both remain, and LastError holds the reason.
            if (float.IsNaN(value))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _totalValue = value;
            _totalNoiseFlag = noiseFlag;
            return true;
        }

        /// <summary>
        /// A value that is not a number is refused.
        /// </summary>
        public bool TrySetOthersValue(float value, NoiseFlagsAlritra noiseFlag)
        {
            // Same rule as TrySetTotalValue: a NaN leaves both the value and the flag untouched.
            if (float.IsNaN(value))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _othersValue = value;
            _othersNoiseFlag = noiseFlag;
            return true;
        }

        public override bool Equals(object obj)
        {
            TraceSafety_ConAlritra other = obj as TraceSafety_ConAlritra;
            // float.Equals is used for the values. Because NaN is never stored, it gives the same
            // result as == here.
            return other != null && base.Equals(obj) && other._totalValue.Equals(_totalValue) &&
                   other._totalNoiseFlag == _totalNoiseFlag && other._othersValue.Equals(_othersValue) &&
                   other._othersNoiseFlag == _othersNoiseFlag;
        }

        public override int GetHashCode()
        {
            // Traces that differ only in the total or others fields share a hash code; Equals
            // separates them.
            return base.GetHashCode();
        }
    }
}
