/*
 * Turns a scope sub-measurement into three blocks of CSV text: setup and trigger settings, common
 * trace state, and a per-sample table of trace levels. Each method casts the sub-measurement to
 * ISubMeasurementScope and builds CRLF-ended lines in a StringBuilder. On success it returns true
 * with the text. If the cast fails or any exception is thrown, it returns false and output stays
 * empty. The only state is the separator and format provider fixed at construction, so the three
 * methods can be called in any order and repeatedly.
 */
using System;
using System.Text;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// Writes the scope part of a CSV database export: setup and trigger lines, common trace lines
    /// and a table of one line per sample (its time after the start, TimeResolution apart) with
    /// one level column per trace.
    /// </summary>
    internal class CsvDbExportScopeStrategy : ICsvDbModeSpecificExporterStrategy
    {
        /// <summary>
        /// Placed between a line's identifier and its value, and between the columns of the trace
        /// table.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Used only by the values written through WriteValue; values appended by plain string
        /// concatenation do not use it.
        /// </summary>
        private readonly IFormatProvider _provider;

        internal CsvDbExportScopeStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }

        #region ICsvDbModeSpecificExporterStrategy Members

        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            // Output is set only at the end of the try block, so every false return leaves it
            // empty rather than holding a partial block.
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                // A sub-measurement of another mode is not an error here; it only yields false.
                var scope = sub as ISubMeasurementScope;
                if (scope == null)
                    return false;

                var setup = scope.SetupScope;
                var trigger = setup.TriggerData;
                s.Append(CsvDbImportExportValueConverter.IdSubFcent + _sep + CsvDbImportExportValueConverter.WriteValue(setup.Fcent, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubRbw + _sep + CsvDbImportExportValueConverter.WriteValue(setup.Rbw, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubVbwMode + _sep + CsvDbImportExportValueConverter.GetVbwModeString(setup.VbwMode) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubVbw + _sep + CsvDbImportExportValueConverter.WriteValue(setup.Vbw, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerMode + _sep + CsvDbImportExportValueConverter.GetTriggerModeString(trigger.Triggermode) + "\r\n");
                // The unit from AddUnitString is joined to the identifier, so the unit ends up in
                // the first cell and the value cell holds only the number.
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerLevel + CsvDbImportExportValueConverter.AddUnitString(setup.MeasurementUnit) + _sep +
                         CsvDbImportExportValueConverter.WriteValue(trigger.TriggerLevel, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerDelay + _sep + CsvDbImportExportValueConverter.WriteValue(trigger.TriggerDelay, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerEdge + _sep + CsvDbImportExportValueConverter.GetTriggerEdgeString(trigger.TriggerEdge) + "\r\n");
                // The single TriggerDate is written as two lines, a date line followed by a time
                // line.
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerStartDate + _sep + CsvDbImportExportValueConverter.ExportGetDateString(trigger.TriggerDate) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerStartTime + _sep + CsvDbImportExportValueConverter.ExportGetTimeString(trigger.TriggerDate) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTimeSpan + _sep + CsvDbImportExportValueConverter.WriteValue(trigger.TimeSpan, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTimeResolution + _sep + CsvDbImportExportValueConverter.WriteValue(trigger.TimeResolution, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubYref + CsvDbImportExportValueConverter.AddUnitString(setup.MeasurementUnit) + _sep +
                         CsvDbImportExportValueConverter.WriteValue(setup.YData.YRef, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubYRange + _sep + CsvDbImportExportValueConverter.WriteValue(setup.YData.YRange, _provider) + "\r\n");

                output = s.ToString();
                return true;
            }
            catch
            {
                // Any exception, such as a null setup, trigger or YData, makes the method return
                // false instead of passing the exception on.
                return false;
            }
        }

        public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var scope = sub as ISubMeasurementScope;
                if (scope == null)
                    return false;

                var traceCollectionParams = scope.TraceCollectionScope.TraceCollectionParamsScope;
                // These counters are joined with default string conversion, so their formatting
                // follows the current culture and not _provider.
                s.Append(CsvDbImportExportValueConverter.IdSubSweepCounter + _sep + traceCollectionParams.SweepCounter + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubSweepTime + _sep + traceCollectionParams.SweepTime + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubAvgProgress + _sep + traceCollectionParams.AverageProgress + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubTriggerState + _sep + CsvDbImportExportValueConverter.GetaTriggerState(traceCollectionParams.Triggerstate) + "\r\n");
                // This count is also the number of value columns that GetTraceSpecificCsvOutput
                // writes after the time column.
                s.Append(CsvDbImportExportValueConverter.IdSubNumberUsedTraces + _sep + scope.TraceCollectionScope.Count + "\r\n");

                output = s.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Output layout: trace type line, overdriven line, column header line, then one line per
        /// sample up to the longest trace; a shorter trace leaves its cell empty.
        /// </summary>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var scope = sub as ISubMeasurementScope;
                if (scope == null)
                    return false;

                var coll = scope.TraceCollectionScope;
                // Each header line starts with its identifier and gets one cell per trace, in
                // collection order, so column j+1 always belongs to coll[j].
                var typeLine = CsvDbImportExportValueConverter.IdSubTraceTyp;
                var overdrivenLine = CsvDbImportExportValueConverter.IdSubTraceOverdriven;
                var headerLine = CsvDbImportExportValueConverter.IdSgramTime;
                var maxNumberValues = 0;
                for (int j = 0; j < coll.Count; j++)
                {
                    typeLine += _sep + CsvDbImportExportValueConverter.GetTraceTypString(coll[j].TraceParams.Tracetype);
                    overdrivenLine += _sep + CsvDbImportExportValueConverter.GetYesNoString(coll[j].TraceParams.Overdriven);
                    // Every trace gets the same column label, built from the one measurement unit
                    // of the setup.
                    headerLine += _sep + "Value " + CsvDbImportExportValueConverter.AddUnitString(scope.SetupScope.MeasurementUnit);
                    // The row count comes from the longest trace: traces with 100 and 80 samples
                    // give 100 rows.
                    maxNumberValues = Math.Max(maxNumberValues, coll[j].Count);
                }
                s.Append(typeLine + "\r\n");
                s.Append(overdrivenLine + "\r\n");
                s.Append(headerLine + "\r\n");

                var timeResolution = scope.SetupScope.TriggerData.TimeResolution;
                for (int i = 0; i < maxNumberValues; i++)
                {
                    // The first cell is the sample's time offset. With a TimeResolution of 0.5,
                    // row 3 gets 1.5.
                    var line = CsvDbImportExportValueConverter.WriteValue(i * timeResolution, _provider);
                    for (int j = 0; j < coll.Count; j++)
                    {
                        // A shorter trace leaves an empty cell after its last sample, which keeps
                        // the later columns aligned. With 80 samples, rows 80 to 99 are blank in
                        // that trace's column.
                        line += _sep + (i < coll[j].Count ? CsvDbImportExportValueConverter.WriteValue(coll[j][i].TraceValue, _provider) : string.Empty);
                    }
                    s.Append(line + "\r\n");
                }

                output = s.ToString();
                return true;
            }
            catch
            {
                // If an indexer or a value conversion fails partway through, the rows already
                // built are dropped and output stays empty.
                return false;
            }
        }

        #endregion
    }
}
