using System;
using System.Globalization;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Persistency.ImportLibraryBase
{
    /// <summary>
    /// Separators and number/date parsing for the import of library items from text files.
    /// </summary>
    public static class ImportHelper
    {
        /// <summary>
        /// The character that separates the columns; false for a separator without one.
        /// </summary>
        public static bool SetCsvColumnSeperator(ColumnSeperator colSeperator, out char[] seperator)
        {
            switch (colSeperator)
            {
                case ColumnSeperator.Comma:
                    seperator = new[] { ',' };
                    return true;
                case ColumnSeperator.Semicolon:
                    seperator = new[] { ';' };
                    return true;
                case ColumnSeperator.Tab:
                    seperator = new[] { '\t' };
                    return true;
                default:
                    seperator = null;
                    return false;
            }
        }

        /// <summary>
        /// A date in the current culture's format, else in the invariant one (e.g. 2024-05-31).
        /// </summary>
        public static bool TryConvertToDate(string text, out DateTime date)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// A number with the given decimal separator (and optional exponent).
        /// </summary>
        public static bool TryConvertToDouble(DecimalSeperator decSeperator, string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, GetNumberFormat(decSeperator), out value);
        }

        public static bool TryConvertToFloat(DecimalSeperator decSeperator, string text, out float value)
        {
            return float.TryParse(text, NumberStyles.Float, GetNumberFormat(decSeperator), out value);
        }

        private static NumberFormatInfo GetNumberFormat(DecimalSeperator decSeperator)
        {
            NumberFormatInfo format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            format.NumberDecimalSeparator = decSeperator == DecimalSeperator.Comma ? "," : ".";
            return format;
        }
    }
}
