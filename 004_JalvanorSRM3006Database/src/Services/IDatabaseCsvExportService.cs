/*
 * Declares a CSV export whose options are write-only properties: separators, GPS, date and time
 * formats, target folder and single-file output. StartExport has an event-handler signature, so it
 * can be attached to an event.
 */
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;

namespace Jalvanor.SRM3006.Database.Services
{
    public interface IDatabaseCsvExportService
    {
        void StartExport(object sender, EventArgsObjectModel e);

        ColumnSeperator colSep { set; }

        DecimalSeperator decSep { set; }

        GPSFormat selGpsFormat { set; }

        GPSAltitude selGpsAltitude { set; }

        SRMDateFormat selDateFormat { set; }

        TimeFormat selTimeFormat { set; }

        string selFolder { set; }

        bool oneFile { set; }
    }
}
