/*
 * Holds one point of a standard's limit table: a frequency with its unit, a limit with its level
 * unit, and the formula the limit follows from here to the next point. All fields are readonly, so
 * an entry never changes after it is built. FieldPointEntryCollection.Clone copies a table by
 * building new entries from the same values and unit objects.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryStandard
{
    [Serializable]
    public class FieldPointEntry : ItemBase, IFieldPointEntry
    {
        private readonly double _frequency;
        private readonly ICombinedSIUnit _frequencyUnit;
        private readonly double _limitValue;
        private readonly ILevelUnit _limitUnit;
        private readonly FieldFrequencyFormula _formula;

        /// <summary>
        /// Stores its arguments without checks; FieldPointEntryCollection.TryAdd refuses a null
        /// limit unit or a NaN or infinite limit.
        /// </summary>
        public FieldPointEntry(double frequency, ICombinedSIUnit frequencyUnit, double limitValue, ILevelUnit limitUnit, FieldFrequencyFormula formula)
        {
            _frequency = frequency;
            _frequencyUnit = frequencyUnit;
            _limitValue = limitValue;
            _limitUnit = limitUnit;
            _formula = formula;
        }

        public double Frequency
        {
            get { return _frequency; }
        }

        public ICombinedSIUnit FrequencyUnit
        {
            get { return _frequencyUnit; }
        }

        public double LimitValue
        {
            get { return _limitValue; }
        }

        public ILevelUnit LimitUnit
        {
            get { return _limitUnit; }
        }

        public FieldFrequencyFormula Formula
        {
            get { return _formula; }
        }
    }
}
