using System.Globalization;
using System.Text;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// How the device writes numbers, dates and times: invariant numbers with "." and dates as
    /// yyyy-MM-dd, times as HH:mm:ss, whatever the culture of the PC. Bytes are chars of code page
    /// 1252, one char per byte, the code page CommandListExecuter caches the replies in.
    /// </summary>
    public static class CommunicationFormatProvider
    {
        private static readonly DateTimeFormatInfo _dateFormatProvider = CreateDateFormatProvider();
        private static readonly Encoding _characterEncoding = Encoding.GetEncoding(1252);

        public static Encoding CharacterEncoding
        {
            get { return _characterEncoding; }
        }

        public static NumberStyles NumberStyle
        {
            get { return NumberStyles.Float; }
        }

        public static NumberFormatInfo NumberFormatProvider
        {
            get { return NumberFormatInfo.InvariantInfo; }
        }

        /// <summary>
        /// ShortDatePattern and LongTimePattern are the device's date and time formats.
        /// </summary>
        public static DateTimeFormatInfo DateFormatProvider
        {
            get { return _dateFormatProvider; }
        }

        private static DateTimeFormatInfo CreateDateFormatProvider()
        {
            DateTimeFormatInfo info = (DateTimeFormatInfo)CultureInfo.InvariantCulture.DateTimeFormat.Clone();
            info.DateSeparator = "-";
            info.TimeSeparator = ":";
            info.ShortDatePattern = "yyyy-MM-dd";
            info.LongTimePattern = "HH:mm:ss";
            return DateTimeFormatInfo.ReadOnly(info);
        }
    }
}
