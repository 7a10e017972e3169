using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// The part of a CSV dataset export that depends on the measurement mode: the mode's setup,
    /// the parameters common to its traces and its traces. Each returns false (and an empty
    /// output) when the dataset is not of the strategy's mode or could not be written.
    /// </summary>
    internal interface ICsvDbModeSpecificExporterStrategy
    {
        bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output);

        bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output);

        bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output);
    }
}
