/*
 * Defines enumerations for report page format, report section identifiers and report output type.
 */
namespace Jalvanor.SRM3006.Database.Constants
{
    public enum ReportFormat
    {
        A4 = 1,
        A4_Horizontal = 2
    }

    /// <summary>
    /// Numeric values do not follow declaration order, so sorting by value puts Wertetabelle (2)
    /// before Geraetinfos (8).
    /// </summary>
    public enum ReportSequence
    {
        Messgeraet = 1,
        Geraetinfos = 8,
        Kalibrierung = 9,
        Kommentar = 10,
        Wertetabelle = 2,
        Grafik = 3,
        Note = 4,
        Koordinaten = 5,
        Attachement = 6,
        Messparameter = 7
    }

    public enum ReportTypes
    {
        Rtf = 1,
        Preview = 2
    }
}
