/*
 * Declares internal report settings: read-only paths and width, an editable file name, header and
 * footer text, and a map from report section to string.
 */
using System.Collections.Generic;
using Jalvanor.SRM3006.Database.Constants;

namespace Jalvanor.SRM3006.Database.Services.Interfaces
{
    internal interface ICreateReportService
    {
        string nardalogopath { get; }

        string tchartimagepath { get; }

        string savertfpath { get; }

        string savertffilename { get; set; }

        int reportwidth { get; }

        string headertext { get; set; }

        string bottomtext { get; set; }

        Dictionary<ReportSequence, string> reportsequence { get; }
    }
}
