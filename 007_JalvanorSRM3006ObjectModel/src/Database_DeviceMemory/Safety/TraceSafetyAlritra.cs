/*
 * Holds one safety evaluation trace: the per-service values kept by the generic base trace, plus a
 * total value and an others value, each paired with a noise flag. Both values start at 0 with the
 * flag Unchecked. They change only through their TrySet methods, which refuse NaN and otherwise
 * store value and flag together. Equals adds these four fields to the base comparison.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety
{
    /// <summary>
    /// A safety evaluation trace: one value per service, the total and the others value.
    /// </summary>
    [Serializable]
    public class TraceSafetyAlritra : TraceAlritra<ITraceSafetyValueAlritra>, ITraceSafetyAlritra
    {
        private float _totalValue;
        /// <summary>
        /// Stays Unchecked until a total is accepted, so a trace never given a total reads 0 with
        /// this flag.
        /// </summary>
        private NoiseFlagsAlritra _totalNoiseFlag = NoiseFlagsAlritra.Unchecked;
        private float _othersValue;
        private NoiseFlagsAlritra _othersNoiseFlag = NoiseFlagsAlritra.Unchecked;

        public TraceSafetyAlritra(TraceType traceType, bool overdriven)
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
            // Only NaN is refused; infinities and negative values pass. On refusal LastError gets
            // the localized ID_InvalidValue text, and both the value and its flag stay as they
            // were.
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
            // Same check as for the total: a refused NaN keeps the earlier others value and its
            // flag together.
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
            TraceSafetyAlritra other = obj as TraceSafetyAlritra;
            // Float fields go through float.Equals and flags through ==, after the type check and
            // the base comparison.
            return other != null && base.Equals(obj) && other._totalValue.Equals(_totalValue) &&
                   other._totalNoiseFlag == _totalNoiseFlag && other._othersValue.Equals(_othersValue) &&
                   other._othersNoiseFlag == _othersNoiseFlag;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
