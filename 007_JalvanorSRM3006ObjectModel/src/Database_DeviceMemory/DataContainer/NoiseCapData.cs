/*
 * Stores the noise suppression switch and its factor for a setup; its checked setters change both
 * values together or neither.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Noise suppression part of a setup; a negative factor is refused.
    /// </summary>
    [Serializable]
    public class NoiseCapData : ItemTryParseBase, INoiseCapData, ICloneable, IEquatable<INoiseCapData>
    {
        private int _noiseCapFactor;
        private bool _noiseCap;

        public int NoiseCapFactor
        {
            get { return _noiseCapFactor; }
        }

        public bool NoiseCap
        {
            get { return _noiseCap; }
        }

        public void SetNoiseCap(int factor, bool isNoiseCap)
        {
            if (!TrySetNoiseCap(factor, isNoiseCap))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetNoiseCap(int factor, bool isNoiseCap)
        {
            // The factor is checked before anything is stored, so a refused call leaves both the
            // factor and the on/off flag as they were; 0 is accepted, while -1 is refused with a
            // localized message in LastError.
            if (factor < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _noiseCapFactor = factor;
            _noiseCap = isNoiseCap;
            return true;
        }

        public object Clone()
        {
            // Both fields are value types, so the copy can be changed without touching the source.
            return MemberwiseClone();
        }

        public bool Equals(INoiseCapData other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares only the two values, so any INoiseCapData with the same factor and flag is
            // equal.
            return other.NoiseCapFactor == _noiseCapFactor && other.NoiseCap == _noiseCap;
        }
    }
}
