using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units
{
    /// <summary>
    /// Entry point for unit conversions and unit texts. A missing (null) unit leaves the value
    /// unchanged.
    /// </summary>
    public static class SrmUnitConverter
    {
        /// <summary>
        /// Factor between a natural logarithm and decibels of a power quantity:
        /// 10·log10(x) = kdB·ln(x).
        /// </summary>
        public static readonly double kdB = 10 / Math.Log(10);

        /// <summary>
        /// Converts between SI prefixes of the same unit, e.g. 2.5 MHz to 2500000 Hz.
        /// </summary>
        public static double Convert(double value, ICombinedSIUnit from, ICombinedSIUnit to)
        {
            if (from == null || to == null || from == to)
            {
                return value;
            }
            return SIUnitConverter.SIUnitConverter.Convert(value, from.Prefix, to.Prefix);
        }

        /// <summary>
        /// Converts an antenna calibration value between gain, electric antenna factor and
        /// transfer impedance at the given frequency in MHz.
        /// </summary>
        public static double Convert(double value, double megaHertzValue, IUnitAntennaFactor from, IUnitAntennaFactor to)
        {
            return AntennaFactorConverter.AntennaFactorConverter.Convert(value, megaHertzValue, from, to);
        }

        /// <summary>
        /// Converts a field level, e.g. dBuV/m to dBA/m.
        /// </summary>
        public static double Convert(double value, ILevelUnit from, ILevelUnit to)
        {
            return LevelUnitConverter.LevelUnitConverter.Convert(value, from, to);
        }

        /// <summary>
        /// A frequency value in the given unit as Hz.
        /// </summary>
        public static double ToHertz(double value, ICombinedSIUnit unit)
        {
            return Convert(value, unit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz));
        }

        /// <summary>
        /// The largest unit that keeps the frequency (in Hz, by its size) at 1 or more: 300000
        /// gives kHz, 999 gives Hz.
        /// </summary>
        public static ICombinedSIUnit GetFrequencyUnit(double frequencyHz)
        {
            CombinedSIUnitKeys key = CombinedSIUnitKeys.Hertz;
            double absolute = Math.Abs(frequencyHz);
            if (absolute >= 1e9)
            {
                key = CombinedSIUnitKeys.GigaHertz;
            }
            else if (absolute >= 1e6)
            {
                key = CombinedSIUnitKeys.MegaHertz;
            }
            else if (absolute >= 1e3)
            {
                key = CombinedSIUnitKeys.KiloHertz;
            }
            return UnitFlyweightFactory.Instance.GetCombinedSIUnit(key);
        }

        /// <summary>
        /// Frequency in Hz as text with the largest fitting unit: 2500000 gives "2.5 MHz", 999
        /// gives "999 Hz".
        /// </summary>
        public static string FormatFrequency(double frequencyHz)
        {
            ICombinedSIUnit unit = GetFrequencyUnit(frequencyHz);
            double value = Convert(frequencyHz, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz), unit);
            return value.ToString("0.######") + " " + unit;
        }

        /// <summary>
        /// The text of a measurement unit as the device shows it (the IQ units as their plain
        /// unit).
        /// </summary>
        public static string FormatSrmUnit(SRMUnit unit)
        {
            switch (unit)
            {
                case SRMUnit.dBm: return "dBm";
                case SRMUnit.dBV: return "dBV";
                case SRMUnit.dBmV: return "dBmV";
                case SRMUnit.dBµV: return "dBµV";
                case SRMUnit.dBV_per_m: return "dBV/m";
                case SRMUnit.dBmV_per_m: return "dBmV/m";
                case SRMUnit.dBµV_per_m: return "dBµV/m";
                case SRMUnit.dBA_per_m: return "dBA/m";
                case SRMUnit.V_per_m: return "V/m";
                case SRMUnit.A_per_m: return "A/m";
                case SRMUnit.mW_per_m2: return "W/m²";
                case SRMUnit.µW_per_cm2: return "W/cm²";
                case SRMUnit.Percent: return "%";
                case SRMUnit.Ampere: return "A";
                case SRMUnit.dBAmpere: return "dBA";
                case SRMUnit.VoltRms_IQ: return "V";
                case SRMUnit.V_per_m_IQ: return "V/m";
                case SRMUnit.A_per_m_IQ: return "A/m";
                case SRMUnit.A_IQ: return "A";
                default: return unit.ToString();
            }
        }
    }
}
