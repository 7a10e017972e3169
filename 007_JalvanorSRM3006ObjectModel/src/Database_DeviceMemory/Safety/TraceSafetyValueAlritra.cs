/*
 * Holds the value of one service in a safety trace, together with that service's noise flag, name,
 * frequency range and RBW. Everything is given to the constructor, which passes the float value to
 * the base class and keeps the five service fields as readonly. Equals compares all of them after
 * the base value.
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
    /// The value of one service of a safety evaluation trace, with the service data.
    /// </summary>
    [Serializable]
    public class TraceSafetyValueAlritra : TraceValueAlritra, ITraceSafetyValueAlritra
    {
        private readonly NoiseFlagsAlritra _noiseFlag;
        private readonly string _serviceName;
        private readonly double _frequencyMinimum;
        private readonly double _frequencyMaximum;
        private readonly double _rbw;

        /// <summary>
        /// The values are stored without checks, so the name, the frequency order and the RBW are
        /// exactly as the caller passed them.
        /// </summary>
        public TraceSafetyValueAlritra(float value, NoiseFlagsAlritra noiseFlag, string serviceName,
            double frequencyMinimum, double frequencyMaximum, double rbw)
            : base(value)
        {
            _noiseFlag = noiseFlag;
            _serviceName = serviceName;
            _frequencyMinimum = frequencyMinimum;
            _frequencyMaximum = frequencyMaximum;
            _rbw = rbw;
        }

        public NoiseFlagsAlritra NoiseFlag
        {
            get { return _noiseFlag; }
        }

        public string ServiceName
        {
            get { return _serviceName; }
        }

        public double FrequencyMinimum
        {
            get { return _frequencyMinimum; }
        }

        public double FrequencyMaximum
        {
            get { return _frequencyMaximum; }
        }

        public double Rbw
        {
            get { return _rbw; }
        }

        public override bool Equals(object obj)
        {
            TraceSafetyValueAlritra other = obj as TraceSafetyValueAlritra;
            // Names are compared with string ==, which is ordinal and case-sensitive and treats
            // two null names as equal. The doubles go through double.Equals.
            return other != null && base.Equals(obj) && other._noiseFlag == _noiseFlag &&
                   other._serviceName == _serviceName && other._frequencyMinimum.Equals(_frequencyMinimum) &&
                   other._frequencyMaximum.Equals(_frequencyMaximum) && other._rbw.Equals(_rbw);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
