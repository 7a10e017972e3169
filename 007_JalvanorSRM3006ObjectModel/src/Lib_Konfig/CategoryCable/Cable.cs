/*
 * Holds a library cable's header texts, calibration date, frequency range and table of attenuation
 * points, and passes every change on through its own OnItemChanged. The TrySet.. methods return
 * false when they refuse a value and leave a localized reason in LastError. The frequency bounds
 * are parsed from text with an optional unit and kept in hertz. LinkTable binds the points table
 * to the cable, once in the constructor and again after deserialization, so that the table's
 * changes reach the cable's listeners.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryCable
{
    /// <summary>
    /// Cable of the library: header data and attenuation points. Changes of the points are passed
    /// on as its own OnItemChanged.
    /// </summary>
    [Serializable]
    public abstract class Cable : ItemLongNameBase, ICable
    {
        /// <summary>
        /// Only the short name has this 10-character cap; the other texts use the base's
        /// MaxCharsForLongName.
        /// </summary>
        private const int MaxCharsForShortname = 10;

        private string _shortName = string.Empty;
        private string _manufacturer = string.Empty;
        private string _deviceName = string.Empty;
        private string _typeNumber = string.Empty;
        private string _serialNumber = string.Empty;
        private DateTime _calibrationDate;
        /// <summary>
        /// Null until a bound is accepted. An unset bound is not checked by the other setter, so
        /// either bound may be set first.
        /// </summary>
        private double? _frequencyMinimumHz;
        private double? _frequencyMaximumHz;
        private readonly CableCalibrationPointEntryCollection _calibrationPoints = new CableCalibrationPointEntryCollection();

        protected Cable(string longname)
            : base(longname)
        {
            // Must run before the table is used; without it, point changes would not be raised by
            // the cable.
            LinkTable();
        }

        public string TypeNumber
        {
            get { return _typeNumber; }
        }

        public string Manufacturer
        {
            get { return _manufacturer; }
        }

        public ICableCalibrationPointEntryCollection CalibrationPoints
        {
            get { return _calibrationPoints; }
        }

        public bool TrySetShortName(string value)
        {
            return TrySetText(ref _shortName, value, MaxCharsForShortname);
        }

        public bool TrySetManufacturer(string value)
        {
            return TrySetText(ref _manufacturer, value, MaxCharsForLongName);
        }

        public bool TrySetDeviceName(string value)
        {
            return TrySetText(ref _deviceName, value, MaxCharsForLongName);
        }

        public bool TrySetTypeNumber(string value)
        {
            return TrySetText(ref _typeNumber, value, MaxCharsForLongName);
        }

        public bool TrySetSerialNumber(string value)
        {
            return TrySetText(ref _serialNumber, value, MaxCharsForLongName);
        }

        public bool TrySetCalibrationDate(DateTime value)
        {
            // Every date is accepted, and OnItemChanged is raised even when the date is unchanged.
            _calibrationDate = value;
            NotifyItemChanged(this, new ItemEventArgs(this));
            return true;
        }

        /// <summary>
        /// Takes "value [unit]" (e.g. "9 kHz"; without unit in Hz). Refused for text that is no
        /// frequency, a negative frequency, or one not below the maximum.
        /// </summary>
        public bool TrySetFrequencyMinimum(string value)
        {
            double frequencyHz;
            // Only a bound that is already set limits the new one. With a maximum of 1000 Hz,
            // "1000" is refused because the minimum must stay strictly below it.
            if (!TryParseFrequency(value, out frequencyHz) || (_frequencyMaximumHz.HasValue && frequencyHz >= _frequencyMaximumHz.Value))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _frequencyMinimumHz = frequencyHz;
            NotifyItemChanged(this, new ItemEventArgs(this));
            return true;
        }

        /// <summary>
        /// Like TrySetFrequencyMinimum; the maximum must lie above the minimum.
        /// </summary>
        public bool TrySetFrequencyMaximum(string value)
        {
            double frequencyHz;
            if (!TryParseFrequency(value, out frequencyHz) || (_frequencyMinimumHz.HasValue && frequencyHz <= _frequencyMinimumHz.Value))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _frequencyMaximumHz = frequencyHz;
            NotifyItemChanged(this, new ItemEventArgs(this));
            return true;
        }

        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems)
        {
            // The table does the count check; the localized category text and the cable's long
            // name are passed so that failed items can be labelled.
            return _calibrationPoints.CheckMinTableEntriesForTransfer(out failedItems,
                LanguagePicker.Instance.GetValueForID("ID_MinCheckTypeCableCalibrationPointCollection"), LongName);
        }

        /// <summary>
        /// The number is read in the current culture, else in the invariant one.
        /// </summary>
        private static bool TryParseFrequency(string text, out double frequencyHz)
        {
            frequencyHz = 0;
            if (text == null)
            {
                return false;
            }
            // Gives at most two parts: the number, then the rest after the first space as unit
            // text.
            string[] parts = text.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return false;
            }
            double value;
            // NumberStyles.Float allows no group separators. In a German culture "1,5" reads as
            // 1.5, while "1.5" fails there and is then read as 1.5 in the invariant culture.
            if (!double.TryParse(parts[0], NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            // Without unit text the value counts as hertz; an unknown unit refuses the whole text.
            ICombinedSIUnit hertz = UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz);
            ICombinedSIUnit unit = hertz;
            if (parts.Length > 1)
            {
                unit = UnitFlyweightFactory.Instance.GetCombinedSIUnitFromString(parts[1]);
                if (unit == null)
                {
                    return false;
                }
            }
            // Checked after parsing because "NaN" and "Infinity" parse as doubles in the invariant
            // culture; zero passes.
            if (value < 0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                return false;
            }
            // The stored bounds are always in hertz, so they compare correctly whatever units were
            // typed.
            frequencyHz = SrmUnitConverter.Convert(value, unit, hertz);
            return true;
        }

        /// <summary>
        /// The links of the table are not stored with the item, so they are made again after it
        /// was read from a file.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            LinkTable();
        }

        private void LinkTable()
        {
            _calibrationPoints.SetOwner(this);
            _calibrationPoints.OnItemChanged += CalibrationPoints_OnItemChanged;
        }

        private void CalibrationPoints_OnItemChanged(object obj, ItemEventArgs args)
        {
            // The original sender and arguments are kept, so a listener of the cable sees which
            // point changed.
            NotifyItemChanged(obj, args);
        }
    }
}
