using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SoundLevelUnit
{
    /// <summary>
    /// Converts SoundLevelUnits.
    /// </summary>
    internal static class SoundLevelConverter
    {
        /// <summary>
        /// Converts from RawValue to SoundLevelUnit.
        ///</summary>
        /// <param name="value">The value to convert as double</param>
        /// <param name="to">SoundLevelUnit</param>
        /// <returns></returns>
        internal static double Convert(double value, ISoundLevelUnit to)
        {           
            // The single-argument overload treats the input as a raw value, so converting to
            // RawValue returns it unchanged.
            ISoundLevelUnit from = UnitFlyweightFactory.Instance.GetSoundLevelUnit(SoundLevelUnitKeys.RawValue);
            return Convert(value, from, to);
        }

        /// <summary>
        /// Converts from a defined to SoundLevelUnit.
        ///</summary>
        /// <param name="value">The value to convert as double</param>
        /// <param name="from">SoundLevelUnit from which the value must convert </param>
        /// <param name="to">SoundLevelUnit to which the value must convert</param>
        /// <returns></returns>
        internal static double Convert(double value, ISoundLevelUnit from, ISoundLevelUnit to)
        {
            // if the conversion is null, then the levelSource is returned and no conversion is executed.
            if (from == null)
                return value;

            if (to == null)
                return value;

            // if the conversion is from the type of unit conversion is 1
            if (from.GetType() == to.GetType())
                return value;

            // Two steps: convert the input into the base (squared) quantity, then from base into
            // the target unit. For example, 3 A becomes base 9, and 9 back to A gives 3.
            double baseValue = GetBaseValueInUnit(value, from);
            double result = GetUnitValueFromBaseValue(baseValue, to);

            return result;
        }

        /// <summary>
        /// Gets the value in the unit.
        /// </summary>
        /// <param name="baseValue">The value for the calculation</param>
        /// <param name="to">The to-unit</param>
        /// <returns></returns>
        private static double GetUnitValueFromBaseValue(double baseValue, ISoundLevelUnit to)
        {
            // A unit not listed here yields 0.
            Type toType = to.GetType();
            double valueInTargetUnit = 0;

            // Square root undoes the squaring done when converting into base. Math.Log is the
            // natural log, matching the Math.E power below; a base of 0 gives negative infinity.
            if (toType == typeof(UnitA))
                valueInTargetUnit = Math.Sqrt(baseValue);
            else if (toType == typeof(UnitDezibelA))
                valueInTargetUnit = SrmUnitConverter.kdB * Math.Log(baseValue);
            else if (toType == typeof(UnitRawValue))
                valueInTargetUnit = baseValue;

            return valueInTargetUnit;
        }

        /// <summary>
        /// Gets the value in base unit.
        /// </summary>
        /// <param name="value">The value for the calculation</param>
        /// <param name="from">The from-unit.</param>
        /// <returns></returns>
        private static double GetBaseValueInUnit(double value, ISoundLevelUnit from)
        {
            // A unit not listed here yields 0.
            Type fromType = from.GetType();
            double valueInBaseUnit = 0;

            if (fromType == typeof(UnitA))
                valueInBaseUnit = Math.Pow(value, 2);
            else if (fromType == typeof(UnitDezibelA))
                valueInBaseUnit = Math.Pow(Math.E, value / SrmUnitConverter.kdB);
            else if (fromType == typeof(UnitRawValue))
                valueInBaseUnit = value;

            return valueInBaseUnit;
        }
    }
}
