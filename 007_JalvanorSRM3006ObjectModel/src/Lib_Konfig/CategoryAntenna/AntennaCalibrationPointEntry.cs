/*
 * Immutable calibration point of an antenna: a frequency in its own unit and a calibration value
 * in an antenna factor unit, all fixed at construction.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna
{
    [Serializable]
    public class AntennaCalibrationPointEntry : ItemBase, IAntennaCalibrationPointEntry
    {
        /// <summary>
        /// Kept together with FrequencyUnit exactly as given, without conversion to hertz.
        /// </summary>
        private readonly double _frequency;
        private readonly ICombinedSIUnit _frequencyUnit;
        private readonly float _calValue;
        private readonly IUnitAntennaFactor _antennaFactorUnit;

        /// <summary>
        /// Nothing is checked here; AntennaCalibrationPointEntryCollection.TryAdd refuses a null
        /// AntennaFactorUnit or a NaN or infinite value before it applies the frequency rules.
        /// </summary>
        public AntennaCalibrationPointEntry(double frequency, ICombinedSIUnit frequencyUnit, float calValue, IUnitAntennaFactor antennaFactorUnit)
        {
            _frequency = frequency;
            _frequencyUnit = frequencyUnit;
            _calValue = calValue;
            _antennaFactorUnit = antennaFactorUnit;
        }

        public double Frequency
        {
            get { return _frequency; }
        }

        public ICombinedSIUnit FrequencyUnit
        {
            get { return _frequencyUnit; }
        }

        public float CalValue
        {
            get { return _calValue; }
        }

        public IUnitAntennaFactor AntennaFactorUnit
        {
            get { return _antennaFactorUnit; }
        }
    }
}
