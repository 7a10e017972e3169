/*
 * Formats frequencies for display by choosing the largest of GHz, MHz or kHz that keeps the value
 * at or above 1, falling back to Hz, and parses grid cells of the form number, space, unit back
 * into a value and unit. Frequencies are first converted to Hz only to pick the magnitude; the
 * displayed number is then converted directly from the original unit. It also converts antenna
 * factors, which need the frequency in MHz, and level limits into the units chosen for display. A
 * single instance is created on first access to Instance.
 */
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.AntennaFactorConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces;
using System;

namespace Jalvanor.SRM3006.Configuration.ViewHelper
{
    public class ShownEntryHelper
    {
        #region sinleton

        private static ShownEntryHelper _instance;

        public static ShownEntryHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ShownEntryHelper();
                }
                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Example: 2500 with kHz gives 2,500,000 Hz, which reaches 10^6, so 2500 kHz is converted
        /// to MHz and 2.5 is returned. Below 1000 Hz, including zero and negatives, the Hz value is
        /// returned; a null unit returns the input unchanged.
        /// </summary>
        public double ShownFreqValue(double value, ICombinedSIUnit unit)
        {
            if (unit == null) return value;

            double value_Hz;
            // This is a reference comparison on the interface, not a value comparison.
            if (unit != UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz))
            {
                value_Hz = SrmUnitConverter.Convert(value, unit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz));
            }
            else
            {
                value_Hz = value;
            }

            double baseValue = value_Hz;
            
            if (value_Hz >= Math.Pow(10, 9))
            {
                baseValue = SrmUnitConverter.Convert(value, unit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.GigaHertz));
            }
            else if (value_Hz >= Math.Pow(10, 6))
            {
                baseValue = SrmUnitConverter.Convert(value, unit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz));
            }
            else if (value_Hz >= Math.Pow(10, 3))
            {
                baseValue = SrmUnitConverter.Convert(value, unit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.KiloHertz));
            }
            
            return baseValue;
        }

        /// <summary>
        /// Uses the same thresholds as ShownFreqValue, so for the same input the two results always
        /// belong together; a null unit returns null.
        /// </summary>
        public ICombinedSIUnit ShownFreqUnit(double value, ICombinedSIUnit unit)
        {
            if (unit == null) return unit;

            double value_Hz;

            if (unit != UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz))
            {
                value_Hz = SrmUnitConverter.Convert(value, unit, UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz));
            }
            else
            {
                value_Hz = value;
            }

            ICombinedSIUnit baseUnit;

            if (value_Hz >= Math.Pow(10, 9))
            {
                baseUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.GigaHertz);
                return baseUnit;
            }
            
            if (value_Hz >= Math.Pow(10, 6))
            {
                baseUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz);
                return baseUnit;
            }
            
            if (value_Hz >= Math.Pow(10, 3))
            {
                baseUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.KiloHertz);
                return baseUnit;
            }

            baseUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            return baseUnit;
        }

        public string ShownFreqValueWithUnit(double value, ICombinedSIUnit unit)
        {
            // Joins number and unit with one space, the separator TryShownCellContent splits on
            // when reading the text back.
            return ShownFreqValue(value, unit) + " " + ShownFreqUnit(value, unit);
        }

        public float ShownAntennaFactorValue(double freqValue, ICombinedSIUnit freqUnit, float antValue, IUnitAntennaFactor antUnit, IUnitAntennaFactor shownAntUnit)
        {
            // A missing source unit yields 0, while a missing target unit leaves the value as
            // given.
            if (freqUnit == null || antUnit == null) return 0.0f;
            if (shownAntUnit == null) return antValue;

            //Frequenz muss in MHz vorliegen
            ICombinedSIUnit mhzUnit = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.MegaHertz);

            double value_MHz = freqValue;
            if (freqUnit != mhzUnit)
            {
                value_MHz = SrmUnitConverter.Convert(freqValue, freqUnit, mhzUnit);
            }

            //Antennenfaktor in die angezeigte Einheit konvertieren
            if (antUnit != shownAntUnit)
            {
                // This overload takes the frequency as well, because converting between antenna
                // factor units depends on it.
                return (float)SrmUnitConverter.Convert(antValue, value_MHz, antUnit, shownAntUnit);
            }

            return antValue;
        }
        /// <summary>
        /// A null source unit yields 0.0; a null target unit returns the value unconverted.
        /// </summary>
        public double ShownStandardLimitValueAtStart(double value, ILevelUnit unit, ILevelUnit shownUnit)
        {
            if (unit == null) return 0.0;
            if (shownUnit == null) return value;

            return SrmUnitConverter.Convert(value, unit, shownUnit);
        }

        #region TryParsen

        /// <summary>
        /// Splits into at most two parts on spaces, dropping empty entries, and succeeds only with
        /// exactly two. Example: "2.5 MHz" gives ["2.5", "MHz"], while "2.5" gives one part, so
        /// cellContent is null and the result is false.
        /// </summary>
        public bool TryShownCellContent(out string[] cellContent, object dataGridViewValue)
        {
            char[] charSplit = { ' ' };
            
            if (dataGridViewValue != null)
            {
                string value = dataGridViewValue.ToString();
                cellContent = value.Split(charSplit, 2, StringSplitOptions.RemoveEmptyEntries);
                if (cellContent != null && (cellContent.Length > 1 && cellContent.Length < 3))
                {
                    return true;
                }
            }
            cellContent = null;
            return false;
        }

        /// <summary>
        /// Expects at least two elements, as TryShownCellContent guarantees on success. Parsing
        /// uses the current culture. If the number parses but the unit text is not recognised, it
        /// returns false with value still holding the parsed number and unit null.
        /// </summary>
        public bool TryShownFrequencyEntry(string[] content, out double value, out ICombinedSIUnit unit)
        {
            if (!Double.TryParse(content[0], out value))
            {
                value = 0.0;
                unit = null;
                return false;
            }
            unit = UnitFlyweightFactory.Instance.GetCombinedSIUnitFromString(content[1]);
            if (unit == null) return false;
            return true;
        }

        #endregion TryParsen
    }
}
