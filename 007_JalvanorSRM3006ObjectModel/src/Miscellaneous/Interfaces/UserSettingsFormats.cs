namespace Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces
{
    /// <summary>
    /// How GPS coordinates are written.
    /// </summary>
    public enum GPSFormat
    {
        /// <summary>Decimal degrees.</summary>
        DegreeDecimal,
        /// <summary>Degrees, minutes and seconds.</summary>
        DMS,
        /// <summary>Degrees and decimal minutes.</summary>
        MinutesDecimal
    }

    /// <summary>
    /// The unit of GPS altitudes and of the site search radius.
    /// </summary>
    public enum GPSAltitude
    {
        Foot,
        Meter,
        Yard
    }

    /// <summary>
    /// The decimal separator of CSV files.
    /// </summary>
    public enum DecimalSeperator
    {
        Comma,
        Dot
    }

    /// <summary>
    /// The column separator of CSV files.
    /// </summary>
    public enum ColumnSeperator
    {
        Comma,
        Semicolon,
        Tab
    }

    /// <summary>
    /// The order of day, month and year in dates.
    /// </summary>
    public enum SRMDateFormat
    {
        MMDDYYYY,
        DDMMYYYY,
        YYYYMMDD
    }

    /// <summary>
    /// 12 or 24 hour clock.
    /// </summary>
    public enum TimeFormat
    {
        T12,
        T24
    }
}
