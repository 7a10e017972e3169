/*
 * Declares internal copy operations that export a screenshot, measurement data for a given
 * measurement type, a graph or general info.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.DataOut.Interfaces
{
    internal interface IDataOutCopy
    {
        void ExportToClipboardScreenshot();

        void ExportToClipboard(MeasurementType aMeasurementType);

        void ExportToClipboardGraph();

        void ExportGeneralInfo();
    }
}
