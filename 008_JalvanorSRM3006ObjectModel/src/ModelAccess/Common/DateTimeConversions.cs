using System;
using System.Threading;
using System.Globalization;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Common
{
    /// <summary>
    /// Utility class with static conversion methods for DateTime
    /// </summary>
    public static class DateTimeConversions
    {
        /// <summary>
        /// Converts a date/time string in special format into a DateTime object
        /// </summary>
        /// <param name="input">DateTime string</param>
        /// <returns>Converted object</returns>
        public static DateTime ConvertDateTime(string input)
        {
            // "u" is the invariant sortable pattern "yyyy-MM-dd HH:mm:ssZ", e.g. "2010-05-03
            // 14:07:09Z", so the culture passed here does not change the accepted format.
            return DateTime.ParseExact(input, "u", Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Converts a DateTime object into a date/time string in special format
        /// </summary>
        /// <param name="input">DateTime object</param>
        /// <returns>Converted string</returns>
        public static string ConvertDateTime(DateTime input)
        {
            // "u" writes the value as stored without converting to UTC, even though it appends
            // 'Z'; the output parses back through ConvertDateTime(string).
            return input.ToString("u", new CultureInfo("en-US"));
        }


    }
}
