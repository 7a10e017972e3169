using System;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter
{
    /// <summary>
    /// Converts field levels through the equivalent plane-wave power density (W/m²): an electric
    /// field E gives E²/Z0, a magnetic field H gives H²·Z0, with Z0 the free-space impedance.
    /// </summary>
    internal static class LevelUnitConverter
    {
        /// <summary>
        /// Free-space impedance in ohms.
        /// </summary>
        private const double Z0 = 376.730313;

        internal static double Convert(double value, ILevelUnit from, ILevelUnit to)
        {
            // Missing or identical units leave the value unchanged.
            if (from == null || to == null)
                return value;

            if (from.GetType() == to.GetType())
                return value;

            return GetUnitValueFromBaseValue(GetBaseValue(value, from), to);
        }

        private static double GetBaseValue(double value, ILevelUnit from)
        {
            Type fromType = from.GetType();

            if (fromType == typeof(UnitDezibelMicroWattVoltPerMeter))
            {
                double e = Math.Pow(10, (value - 120) / 20);
                return e * e / Z0;
            }
            if (fromType == typeof(UnitDezibelAmperePerMeter))
            {
                double h = Math.Pow(10, value / 20);
                return h * h * Z0;
            }
            return value;
        }

        private static double GetUnitValueFromBaseValue(double powerDensity, ILevelUnit to)
        {
            Type toType = to.GetType();

            if (toType == typeof(UnitDezibelMicroWattVoltPerMeter))
            {
                return 10 * Math.Log10(powerDensity * Z0) + 120;
            }
            if (toType == typeof(UnitDezibelAmperePerMeter))
            {
                return 10 * Math.Log10(powerDensity / Z0);
            }
            return powerDensity;
        }
    }
}
