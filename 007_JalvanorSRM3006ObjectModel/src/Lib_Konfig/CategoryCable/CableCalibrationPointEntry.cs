/*
 * Immutable attenuation point of a cable: a frequency in its own unit and an attenuation in a
 * cable attenuation unit, all fixed at construction.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CableAttenuationFactorUnit.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable
{
    [Serializable]
    public class CableCalibrationPointEntry : ItemBase, ICableCalibrationPointEntry
    {
        /// <summary>
        /// Kept together with FrequencyUnit exactly as given, without conversion to hertz.
        /// </summary>
        private readonly double _frequency;
        private readonly ICombinedSIUnit _frequencyUnit;
        /// <summary>
        /// Any finite value passes TryAdd, including zero and negative values.
        /// </summary>
        private readonly float _attenuation;
        private readonly IUnitCableAttenuationFactor _attenuationUnit;

        /// <summary>
        /// Nothing is checked here; CableCalibrationPointEntryCollection.TryAdd refuses a null
        /// AttenuationUnit or a NaN or infinite attenuation before it applies the frequency rules.
        /// </summary>
        public CableCalibrationPointEntry(double frequency, ICombinedSIUnit frequencyUnit, float attenuation, IUnitCableAttenuationFactor attenuationUnit)
        {
            _frequency = frequency;
            _frequencyUnit = frequencyUnit;
            _attenuation = attenuation;
            _attenuationUnit = attenuationUnit;
        }

        public double Frequency
        {
            get { return _frequency; }
        }

        public ICombinedSIUnit FrequencyUnit
        {
            get { return _frequencyUnit; }
        }

        public float Attenuation
        {
            get { return _attenuation; }
        }

        public IUnitCableAttenuationFactor AttenuationUnit
        {
            get { return _attenuationUnit; }
        }
    }
}
