namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCsv
{
    using System;
    using System.Globalization;

    using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;

    /// <summary>
    ///  Provides format providers for the export and import csv data.
    /// </summary>
    internal static class Db3006ImportExportFormatProvider
    {
        /// <summary>
        /// Creates a format provider according to profile settings.
        /// </summary>
        /// <param name="sep">Decimal seperator.</param>
        /// <returns>New format provider.</returns>
        internal static IFormatProvider CreateFormatProvider(
                                            DecimalSeperator sep)
        {
            // The second argument, false, ignores the user's overridden regional settings, so only
            // the separators set below vary.
            CultureInfo ci = new CultureInfo("en-US", false);

            if (sep == DecimalSeperator.Comma)
            {
                ci.NumberFormat.NumberDecimalSeparator = ",";
                // The group separator is emptied so thousands are never split. A comma separator
                // would otherwise collide with a comma column separator.
                ci.NumberFormat.NumberGroupSeparator = "";
                return ci.NumberFormat;
            }
            else if (sep == DecimalSeperator.Dot)
            {
                ci.NumberFormat.NumberDecimalSeparator = ".";
                ci.NumberFormat.NumberGroupSeparator = "";
                return ci.NumberFormat;
            }

            // Any other enum value throws, so callers must pass Comma or Point.
            throw new ArgumentException("Decimal Separator not implemented");
        }

        /// <summary>
        /// Gets the column seperator string.
        /// </summary>
        /// <param name="sep">Column seperator.</param>
        /// <returns>Column seperator string.</returns>
        internal static string GetSeperatorString(ColumnSeperator sep)
        {
            if (sep == ColumnSeperator.Comma)
            {
                return @",";
            }
            else if (sep == ColumnSeperator.Semicolon)
            {
                return @";";
            }
            else if (sep == ColumnSeperator.Tab)
            {
                return "\t";
            }

            // An unknown separator throws instead of falling back to a default.
            throw new ArgumentException("Seperator not implemented in Test");
        }


        /// <summary>
        /// Creates the date time provider.
        /// </summary>
        /// <returns>Date time format provider.</returns>
        internal static IFormatProvider CreateDateTimeProvider()
        {
            CultureInfo ci = new CultureInfo("en-US", false);

            // With pattern "dd.MM.yy", a date is written like 05.03.24, and times use the 24-hour
            // format HH:mm:ss.
            ci.DateTimeFormat.DateSeparator = ".";
            ci.DateTimeFormat.TimeSeparator = ":";
            ci.DateTimeFormat.ShortDatePattern = "dd.MM.yy";
            ci.DateTimeFormat.ShortTimePattern = "HH:mm:ss";

            return ci;
        }
    }
}
