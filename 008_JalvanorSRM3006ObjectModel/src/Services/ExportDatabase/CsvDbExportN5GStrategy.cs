/*
 * Builds the N5G-specific parts of a CSV database export as text made of separator-delimited
 * cells, with each line ending in CRLF. Each public method casts the incoming sub-measurement to
 * ISubMeasurementN5G. It returns false with an empty output when that cast fails or anything
 * throws, and true with the finished text otherwise. The setup and common methods write
 * label/value pairs. The trace method writes header rows across all traces and then a value table.
 * Those rows share one column layout: the first four cells hold labels or row keys, and per-trace
 * cells start at the fifth.
 */
namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.ModelAccess;
    using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

    /// <summary>
    /// Implements ICsvDbModeSpecificExporterStrategy for N5G sub-measurements. An instance holds
    /// only the separator, the format provider and the last sub-measurement cast by the setup
    /// method. The same instance can therefore produce output for many sub-measurements one after
    /// another.
    /// </summary>
    internal class CsvDbExportN5GStrategy : ICsvDbModeSpecificExporterStrategy
    {
        /// <summary>
        /// Placed between cells and, in most rows, in front of each per-trace cell. The CRLF that
        /// ends a row is added by the public methods, not by the private row builders.
        /// </summary>
        private readonly string _sep;     // cell content separator
        /// <summary>
        /// Passed to CsvDbImportExportValueConverter.WriteValue for numeric cells. Values that are
        /// concatenated directly into a line do not go through it.
        /// </summary>
        private readonly IFormatProvider _provider;
        /// <summary>
        /// Assigned from the argument on every call of GetSetupModeSpecificCsvOutput and read only
        /// there; the other methods use locals. After a call it holds the last sub-measurement
        /// cast, or null if that cast failed.
        /// </summary>
        private ISubMeasurementN5G _N5G;

        /// <summary>
        /// Stores both arguments as given without checking them. C# string concatenation treats a
        /// null separator as empty, so adjacent cells would run together.
        /// </summary>
        internal CsvDbExportN5GStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }

        #region ICsvDbModeSpecificExporterStrategy Members

        /// <summary>
        /// Writes eight CRLF-terminated "label&lt;sep&gt;value" lines for the N5G setup: centre
        /// frequency, SCS, sensitivity, averaging method, time average, Navg, noise suppression
        /// ratio and noise cap state. It returns false when the sub-measurement is not N5G or when
        /// reading or converting any value throws. In both cases output stays empty, because it is
        /// assigned only after the whole text has been built.
        /// </summary>
        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            // Assigned first so that the out parameter has a value on the early return and on the
            // catch path.
            output = string.Empty;
            // Lines accumulate here and reach output only once all eight have been appended.
            StringBuilder sb = new StringBuilder();

            // Set on the success path and in the catch. The early return for a non-N5G measurement
            // leaves the method without using it.
            bool ret;
            try
            {
                // The as-cast yields null both for a null argument and for another kind of
                // sub-measurement. The check below turns either case into a false result.
                _N5G = sub as ISubMeasurementN5G;
                if (_N5G == null)
                {
                    // Returning inside the try skips the catch, and output is still the empty
                    // string set above.
                    return false;
                }

                // Fcent and SCS go through WriteValue with _provider, so their number format
                // follows the configured provider. For example, with the separator ";" the first
                // line reads "Fcent [Hz];", then the written value, then CRLF.
                sb.Append("Fcent [Hz]" + _sep +
                    CsvDbImportExportValueConverter.WriteValue(_N5G.SetupN5G.Fcent, _provider) + "\r\n");
                sb.Append("SCS [Hz]" + _sep +
                    CsvDbImportExportValueConverter.WriteValue(_N5G.SetupN5G.Scs, _provider) + "\r\n");
                // Sensitivity, averaging method and the noise cap switch are turned into text by
                // dedicated converter helpers rather than by WriteValue.
                sb.Append("Sensitivity" + _sep +
                    CsvDbImportExportValueConverter.GetSensitivityString(_N5G.SetupN5G.Sensitivity) + "\r\n");
                // AvgMethod is reached through AveragingMethod, which is also the source of the
                // two lines that follow.
                sb.Append("Avg.Method" + _sep +
                    CsvDbImportExportValueConverter.GetAverageMethodString(
                        _N5G.SetupN5G.AveragingMethod.AvgMethod) + "\r\n");
                // Time average, Navg and the noise suppression ratio are concatenated directly.
                // They are formatted by their own ToString(), not through WriteValue and
                // _provider.
                sb.Append("Time Avg. [s]" + _sep +
                    _N5G.SetupN5G.AveragingMethod.TimeAvg + "\r\n");
                sb.Append("Navg" + _sep +
                    _N5G.SetupN5G.AveragingMethod.NoOfSamplesForAverage + "\r\n");
                sb.Append("kNoiseCapFactor [dB]" + _sep +
                    _N5G.SetupN5G.NoiseSuppression.NoiseSuppressionRatio + "\r\n");
                // This is the last line, and it ends with CRLF like all the others, so the text
                // always ends with a line break.
                sb.Append("Noise Cap" + _sep +
                    CsvDbImportExportValueConverter.GetNoiseCapString(_N5G.SetupN5G.NoiseSuppression.NoiseSuppressionOn) + "\r\n");
                // Reached only when every line was built, so the caller gets either all eight
                // lines or nothing.
                output = sb.ToString();

                ret = true;
            }
            catch
            {
                // Any exception from the model or a converter ends up here, for example a null
                // SetupN5G or AveragingMethod. The partly filled StringBuilder is discarded with
                // it.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Writes five CRLF-terminated lines that summarise the trace collection: sweep counter,
        /// sweep time, average progress, the number of result types in use and the number of
        /// signals in use. It returns false for a non-N5G sub-measurement or on any exception,
        /// leaving output empty.
        /// </summary>
        public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
        {
            ISubMeasurementN5G spec = sub as ISubMeasurementN5G;
            // Computed before the try, so a null spec yields a null list instead of an exception.
            // The null check below returns before the list is read.
            IList<TraceTypes> traceTypesUsed = spec != null ? spec.ResultTypesUsed : null;
            output = string.Empty;
            // Lines collect here and are copied to output only after the last one has been added.
            StringBuilder sb = new StringBuilder();

            bool ret;
            try
            {
                // A non-N5G argument returns false here without any model property being read.
                if (spec == null)
                {
                    return false;
                }

                // Sweep counter, sweep time, average progress and the signal count are
                // concatenated directly, so each uses its own ToString() formatting.
                sb.Append("Sweep Counter" + _sep +
                    spec.TraceCollectionN5G.TraceCollectionParamsN5G.SweepCounter + "\r\n");
                sb.Append("Sweep Time [ms]" + _sep +
                    spec.TraceCollectionN5G.TraceCollectionParamsN5G.SweepTime + "\r\n");
                sb.Append("Avg Progress [%]" + _sep +
                    spec.TraceCollectionN5G.TraceCollectionParamsN5G.AverageProgress + "\r\n");
                // If ResultTypesUsed is null, reading Count throws and the catch returns false, so
                // no partial text is returned.
                sb.Append("Number Used Result Types" + _sep +
                    traceTypesUsed.Count.ToString() + "\r\n");
                // The signal count comes from the sub-measurement itself, not from the trace
                // collection parameters used by the first three lines.
                sb.Append("Number Used Signals" + _sep +
                    spec.NoOfSignalsUsed + "\r\n");
                output = sb.ToString();

                ret = true;
            }
            catch
            {
                // Reached on any exception. Output keeps the empty string assigned before the try.
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// Produces the trace block: nine header rows with one cell per trace, then a value table
        /// whose row count is the length of the longest trace. Header and table rows share a layout
        /// in which per-trace cells begin at the fifth cell, so each trace reads as one column. It
        /// returns false if the sub-measurement is not N5G, if its TraceCollection is not an
        /// ITraceCollectionN5G, or if any helper throws.
        /// </summary>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
            // Set before the try so that every false return leaves output empty.
            output = string.Empty;
            StringBuilder sb = new StringBuilder();

            try
            {
                // The cast is inside the try, unlike in GetTraceCommonCsvOutput, but the effect is
                // the same: a non-N5G argument gives false.
                ISubMeasurementN5G spec = sub as ISubMeasurementN5G;
                if (spec == null)
                {
                    return false;
                }

                // Not checked for null. If TraceCollectionAccess is not an
                // ITraceCollectionAccessN5G, the first helper that reads its TraceCollectionTable
                // throws, and the catch below returns false.
                ITraceCollectionAccessN5G traceColl = TraceCollectionAccess as ITraceCollectionAccessN5G;
                // The rows that take coll, and the row count, use this cast of TraceCollection.
                // GetSignals, GetSignalsSelected and GetTabTraceValueLine read
                // spec.TraceCollectionN5G instead.
                ITraceCollectionN5G coll = spec.TraceCollection as ITraceCollectionN5G;

                // Without an N5G trace collection there is nothing to lay out, so the method
                // returns false rather than an empty block.
                if (coll == null)
                {
                    return false;
                }

                // The number of traces, i.e. of per-trace columns. It is also passed to the total,
                // analog and noise flag rows, where it serves as the index into
                // TraceCollectionTable rather than as a count.
                int numberTraces = coll.Count;

                // The order of these calls is the row order in the file. The type and overdriven
                // rows use the same run grouping, so their filled cells line up.
                sb.Append(this.GetTraceTypeLine(coll, numberTraces) + "\r\n");
                // Follows the type row directly so that each overdriven flag sits under the type
                // label of its run.
                sb.Append(this.GetTraceOverdrivenLine(coll, numberTraces) + "\r\n");
                // The analog and noise flag rows test the same values for NaN in the same order,
                // so each flag lands in the same cell as its analog value.
                sb.Append(this.GetTraceAnalogLine(spec, traceColl, numberTraces) + "\r\n");
                // Gets the same table entry and access object as the analog row above.
                sb.Append(this.GetTraceAnalogNoiseFlagLine(spec, traceColl, numberTraces) + "\r\n");
                // The signal and selected rows end each trace cell with a separator instead of
                // starting with one. Their four leading separators still put the first trace in
                // the fifth cell.
                sb.Append(this.GetSignals(spec, numberTraces) + "\r\n");
                sb.Append(this.GetSignalsSelected(spec, numberTraces) + "\r\n");
                // The total row reads the same TraceCollectionTable entry as the two analog rows.
                sb.Append(this.GetTraceTotalLine(spec, traceColl, numberTraces) + "\r\n");
                // Uses the same maximum check as the table loop below, so a suppressed table shows
                // "0" counts here.
                sb.Append(this.GetNumberTraceValuesLine(coll, numberTraces) + "\r\n");
                // Header for the value table: the row key titles followed by one "Value" title per
                // trace.
                sb.Append(this.GetTabHeaderLine(spec, numberTraces) + "\r\n");

                int i;
                // Computed once. It is 0 for an empty collection, for a one-value collection whose
                // first cell id is 0, and on any exception inside the helper; in those cases no
                // value rows are written.
                int maxNumberTraceValues = this.GetMaxNumberTraceValues(coll);
                // Example: traces with 3, 5 and 2 values give 5 rows. Rows 3 and 4 (0-based) have
                // empty cells for the first and third traces.
                for (i = 0; i < maxNumberTraceValues; i++)
                {
                    // Each table row ends with CRLF like the header rows.
                    sb.Append(this.GetTabTraceValueLine(spec, numberTraces, i) + "\r\n");
                }

                output = sb.ToString();

                // Returned only after all rows were added, so a caller never sees a truncated
                // table.
                return true;
            }
            catch (Exception)
            {
                // Covers failures from every helper, including indexing errors on
                // TraceCollectionTable or on the per-row arrays.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Builds the "Result Type(s)" row. For each trace, the type string derived from its
        /// Tracetype is written only when it differs from the last string written; otherwise an
        /// empty cell is added. Example: types A, A, B, A give the cells A, empty, B, A, so a run
        /// of equal types is labelled once, at its first column.
        /// </summary>
        private string GetTraceTypeLine(ITraceCollectionN5G coll, int numberTraces)
        {
            // Holds the last type string actually written. The first trace is compared with this
            // initial empty string. Comparison is by string value, not by enum value.
            string lastTypeOutput = string.Empty;
            // Label cell plus three empty cells, matching the three key columns of the value
            // table.
            string output = "Result Type(s)" + _sep + _sep + _sep;
            // One cell per trace. With zero traces the row is just the label and three empty
            // cells.
            for (int i = 0; i < numberTraces; i++)
            {
                // Tracetype is first mapped to a series type, so different Tracetype values that
                // map to the same series type count as one run.
                TraceTypes currentType =
                    TraceTypeAccess.GetTraceSeriesType(coll[i].TraceParams.Tracetype);
                if (
                    CsvDbImportExportValueConverter.GetTraceTypString(currentType).Equals(lastTypeOutput))
                {
                    // Keeps the cell count equal to the number of traces even when the label is
                    // suppressed.
                    output += _sep;
                }
                else
                {
                    output += _sep + CsvDbImportExportValueConverter.GetTraceTypString(currentType);
                    // Updated only when a new string is written, so the next trace is compared
                    // with the label of the current run.
                    lastTypeOutput = CsvDbImportExportValueConverter.GetTraceTypString(currentType);
                }
            }

            return output;
        }

        /// <summary>
        /// Builds the "Overdriven" row with the same run grouping as the type row. The Overdriven
        /// flag of the first trace of each run of equal type strings is written, and the other
        /// traces of the run get empty cells. Flags of later traces within a run are not read.
        /// </summary>
        private string GetTraceOverdrivenLine(ITraceCollectionN5G coll, int numberTraces)
        {
            // Tracks the type string, not the flag, so the grouping matches GetTraceTypeLine
            // exactly.
            string lastTypeOutput = string.Empty;
            // Same label-plus-three-separators prefix as the type row, so the flags line up under
            // the type labels.
            string output = "Overdriven" + _sep + _sep + _sep;
            for (int i = 0; i < numberTraces; i++)
            {
                TraceTypes currentType =
                    TraceTypeAccess.GetTraceSeriesType(coll[i].TraceParams.Tracetype);
                if (
                    CsvDbImportExportValueConverter.GetTraceTypString(currentType).Equals(lastTypeOutput))
                {
                    // A trace that continues a run adds only a separator, leaving its cell empty.
                    output += _sep;
                }
                else
                {
                    // Writes the flag of the trace that opens the run, converted by
                    // GetYesNoString.
                    output += _sep + CsvDbImportExportValueConverter.GetYesNoString(coll[i].TraceParams.Overdriven);
                    // Stores the type string, not the yes/no text, so the next trace is still
                    // grouped by type.
                    lastTypeOutput = CsvDbImportExportValueConverter.GetTraceTypString(currentType);
                }
            }

            return output;
        }

        /// <summary>
        /// Builds the "Total" row from the TraceCollectionTable entry at index numberTraces.
        /// Seventy fields are checked in seven groups of ten: Act, Max, MxA, Avg, MnA, Min and Std,
        /// each with Max, Sum and 0 to 7. Every non-NaN value adds a separator and its written
        /// value. A NaN adds nothing, not even an empty cell, so the following cells shift left.
        /// Example: if only SssSumActTotal and Sss0AvgTotal are numbers, the row ends with two
        /// cells holding those values.
        /// </summary>
        private string GetTraceTotalLine(ISubMeasurementN5G spec, ITraceCollectionAccessN5G coll, int numberTraces)
        {
            // The unit text comes from the setup's measurement unit. The three separators after it
            // fill the key columns.
            string output = "Total " + CsvDbImportExportValueConverter.AddUnitString(spec.SetupN5G.MeasurementUnit) + _sep + _sep + _sep;

            // Act group, in the order Max, Sum, 0 to 7. Every group of this row uses the same
            // order.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxActTotal))
            {
                // Formatted by WriteValue with _provider, like every numeric cell of this row.
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxActTotal, _provider);
            }

            // The Sum field is written whether or not SssMaxActTotal was written; this row has no
            // first-value-only rule.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumActTotal, _provider);
            }

            // Fields 0 to 7 follow Max and Sum, and each is tested on its own.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6ActTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7ActTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7ActTotal, _provider);
            }

            // Max group. Here, unlike in the analog row, every non-NaN field of every group is
            // written.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMaxTotal, _provider);
            }

            // An infinity is not NaN, so it passes this test and is handed to WriteValue like any
            // other number.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MaxTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MaxTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MaxTotal, _provider);
            }

            // MxA group. Its place between Max and Avg matches the analog and noise flag rows.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MxATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MxATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MxATotal, _provider);
            }

            // Avg group. Each check reads the table entry again through the indexer; nothing is
            // cached between blocks.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxAvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumAvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumAvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6AvgTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7AvgTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7AvgTotal, _provider);
            }

            // MnA group. If all ten of its values are NaN, the group contributes no cells.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MnATotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MnATotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MnATotal, _provider);
            }

            // Min group. The order of the blocks is the column order of the output, so inserting
            // or reordering blocks moves every later value.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MinTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MinTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MinTotal, _provider);
            }

            // Std group, the last one. After it the row is returned without a trailing separator,
            // and the caller adds CRLF.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxStdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxStdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumStdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumStdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6StdTotal, _provider);
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7StdTotal))
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7StdTotal, _provider);
            }

            // A row in which every field is NaN consists of the label and three empty cells only.
            return output;
        }

        /// <summary>
        /// Builds the "Analog" row from the same table entry as the total row. Fields are grouped
        /// as in the total row, but within each group only the first non-NaN value is written.
        /// Later non-NaN fields of the group each add an empty cell, and NaN fields add nothing.
        /// Example: Act fields Max = NaN, Sum = 4, field 0 = 2, the rest NaN give one cell holding
        /// the written 4, followed by one empty cell.
        /// </summary>
        private string GetTraceAnalogLine(ISubMeasurementN5G spec, ITraceCollectionAccessN5G coll, int numberTraces)
        {
            // Each flag stays true until its group has written a value and is set to false
            // afterwards. The test "!= false" just checks for true.
            bool foundActAnalog = true;
            bool foundAvgAnalog = true;
            // Guards the Max group, whose fields are SssMaxMaxAnalog, SssSumMaxAnalog and
            // Sss0MaxAnalog to Sss7MaxAnalog.
            bool foundMaxMaxAnalog = true;
            // The order of these declarations does not matter; the order of the if blocks below
            // sets the column order.
            bool foundMinAnalog = true;
            bool foundMxAAnalog = true;
            bool foundMnAAnalog = true;
            bool foundStdAnalog = true;
            // The label carries the unit string, as in the total row.
            string output = "Analog " + CsvDbImportExportValueConverter.AddUnitString(spec.SetupN5G.MeasurementUnit) + _sep + _sep + _sep;

            // Act group. SssMaxActAnalog is tested first, so when it is a number it is the value
            // shown for the whole group.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxActAnalog, _provider);
                // From here on, further non-NaN Act fields only reserve an empty cell.
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxActAnalog))
            {
                // Empty cell for a value that exists but is not the first of its group. It keeps
                // the cell count of this row equal to that of the noise flag row.
                output += _sep;
            }

            // Sum is written only when Max was NaN. Otherwise a numeric Sum becomes an empty cell.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumActAnalog))
            {
                output += _sep;
            }

            // Sss0ActAnalog is written only when both SssMaxActAnalog and SssSumActAnalog are NaN.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6ActAnalog))
            {
                output += _sep;
            }

            // Last Act field; the Act flag is not read after this block.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7ActAnalog, _provider);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7ActAnalog))
            {
                output += _sep;
            }

            // Max group, guarded by its own flag, so a value already written for Act does not
            // suppress it.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMaxAnalog))
            {
                output += _sep;
            }

            // SssSumMaxAnalog competes only with the other Max fields for the group's single
            // value.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MaxAnalog))
            {
                output += _sep;
            }

            // Sss7MaxAnalog closes the Max group.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MaxAnalog, _provider);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MaxAnalog))
            {
                output += _sep;
            }


            // MxA group. Its fields, like the MnA fields, have an underscore before "Analog",
            // unlike the other groups.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMxA_Analog))
            {
                output += _sep;
            }

            // Written only if SssMaxMxA_Analog was NaN, following the same first-value rule.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MxA_Analog, _provider);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MxA_Analog))
            {
                output += _sep;
            }

            // Avg group, placed after MxA as in the total row.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxAvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAvgAnalog))
            {
                output += _sep;
            }

            // The Avg flag is separate from the MxA flag, so a value written for MxA does not
            // affect this group.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumAvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumAvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumAvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7AvgAnalog, _provider);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7AvgAnalog))
            {
                output += _sep;
            }

            // MnA group, with its own flag independent of the Avg flag above.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMnA_Analog))
            {
                output += _sep;
            }

            // The first numeric field of the group is written; any later one only adds a
            // separator.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MnA_Analog, _provider);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MnA_Analog))
            {
                output += _sep;
            }


            // Min group. Its flag was declared alongside the others, but it is only used from here
            // on.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxMinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMinAnalog))
            {
                output += _sep;
            }

            // With Max and Sum both NaN, the group's value comes from the first numeric field
            // among 0 to 7.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumMinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7MinAnalog, _provider);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MinAnalog))
            {
                output += _sep;
            }

            // Std group, last in the row. When all its fields are NaN, the row ends after the Min
            // group.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxStdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxStdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxStdAnalog))
            {
                output += _sep;
            }

            // Same rule as the Sum blocks of the earlier groups.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumStdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssSumStdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumStdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss0StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss1StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss2StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss3StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss4StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss5StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss6StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Sss7StdAnalog, _provider);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7StdAnalog))
            {
                output += _sep;
            }

            // The row length depends on how many fields are non-NaN, not on the number of traces.
            return output;
        }

        /// <summary>
        /// Builds the "AnalogNoiseFlag" row. It walks the analog fields in exactly the order and
        /// with the same first-value-only rule as GetTraceAnalogLine, but writes the noise flag of
        /// the chosen value (the field with the NF suffix) through GetNoiseFlagString. The NaN
        /// tests are on the analog values, not on the flags, so every cell here lines up with the
        /// cell of the analog value it belongs to.
        /// </summary>
        private string GetTraceAnalogNoiseFlagLine(ISubMeasurementN5G spec, ITraceCollectionAccessN5G coll, int numberTraces)
        {
            // Fresh flags for this row, independent of those in GetTraceAnalogLine, but following
            // the same true-until-written rule.
            bool foundActAnalog = true;
            bool foundAvgAnalog = true;
            bool foundMaxMaxAnalog = true;
            bool foundMinAnalog = true;
            bool foundMxAAnalog = true;
            bool foundMnAAnalog = true;
            bool foundStdAnalog = true;
            // No unit in the label, but the same three key-column separators as the analog row.
            string output = "AnalogNoiseFlag" + _sep + _sep + _sep;

            // The guard tests SssMaxActAnalog, the value, while the cell shows SssMaxActAnalogNF.
            // Changing a test here without the matching one in GetTraceAnalogLine breaks the
            // alignment.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxActAnalog))
            {
                // Empty cell, matching the empty cell the analog row writes for the same field.
                output += _sep;
            }

            // Same guard as the Sum block of the analog row; the flag comes from the NF field of
            // the same name.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0ActAnalogNF);
                // Clearing the flag here mirrors the analog row, so only one flag per group is
                // shown.
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6ActAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7ActAnalog) && foundActAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7ActAnalogNF);
                foundActAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7ActAnalog))
            {
                output += _sep;
            }

            // Max group, mirroring the Max block of the analog row.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxMaxAnalogNF);
                // After this, the remaining Max fields add only separators when their values are
                // numbers.
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumMaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MaxAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MaxAnalog) && foundMaxMaxAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7MaxAnalogNF);
                foundMaxMaxAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MaxAnalog))
            {
                output += _sep;
            }


            // MxA group. The flag fields carry the NF suffix after the _Analog part of the name.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxMxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMxA_Analog))
            {
                output += _sep;
            }

            // As in the analog row, SssSumMxA_Analog gets a flag only if SssMaxMxA_Analog was NaN.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumMxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MxA_Analog))
            {
                output += _sep;
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MxA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MxA_Analog) && foundMxAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7MxA_AnalogNF);
                foundMxAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MxA_Analog))
            {
                output += _sep;
            }

            // Avg group, which comes after MxA here as well.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxAvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAvgAnalog))
            {
                output += _sep;
            }

            // Follows the Avg rule of the analog row; the flag is read only for the chosen value.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumAvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumAvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumAvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6AvgAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7AvgAnalog) && foundAvgAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7AvgAnalogNF);
                foundAvgAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7AvgAnalog))
            {
                output += _sep;
            }

            // MnA group. For a NaN analog value, its flag field is not read at all.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxMnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMnA_Analog))
            {
                output += _sep;
            }

            // The empty-cell branch below keeps this row aligned even when later MnA values exist.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumMnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MnA_Analog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MnA_Analog) && foundMnAAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7MnA_AnalogNF);
                foundMnAAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MnA_Analog))
            {
                output += _sep;
            }


            // Min group. The flag of Sss0MinAnalog appears only if SssMaxMinAnalog and
            // SssSumMinAnalog are both NaN.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxMinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxMinAnalog))
            {
                output += _sep;
            }

            // Mirrors the Sum block of the analog Min group.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumMinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumMinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6MinAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MinAnalog) && foundMinAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7MinAnalogNF);
                foundMinAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7MinAnalog))
            {
                output += _sep;
            }

            // Std group, the last. The row ends after it without a trailing separator.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxStdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxStdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxStdAnalog))
            {
                output += _sep;
            }

            // As in the analog row, at most one Std flag is written.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumStdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssSumStdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssSumStdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss0StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss0StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss1StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss1StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss2StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss2StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss3StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss3StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss4StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss4StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss5StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss5StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss6StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss6StdAnalog))
            {
                output += _sep;
            }

            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7StdAnalog) && foundStdAnalog != false)
            {
                output += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Sss7StdAnalogNF);
                foundStdAnalog = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Sss7StdAnalog))
            {
                output += _sep;
            }

            // For the same table entry, this row has the same number of cells as the analog row.
            return output;
        }

        /// <summary>
        /// Builds the "Number Values" row with each trace's value count. When
        /// GetMaxNumberTraceValues reports 0, every trace gets "0", even a trace that holds one
        /// value; that is the single-value case with first cell id 0. This keeps the row consistent
        /// with the empty value table.
        /// </summary>
        private string GetNumberTraceValuesLine(ITraceCollectionN5G coll, int numberTraces)
        {
            string output = "Number Values" + _sep + _sep + _sep;

            // Calls the helper again instead of receiving the caller's result; both calls read the
            // same collection.
            if (this.GetMaxNumberTraceValues(coll) == 0)
            {
                for (int i = 0; i < numberTraces; i++)
                {
                    // Example: two traces of one value each with CellId[0] == 0 give two cells of
                    // "0".
                    output += _sep + "0";
                }
            }
            else
            {
                for (int i = 0; i < numberTraces; i++)
                {
                    // Count is concatenated directly, so it is written as a plain integer.
                    output += _sep + coll[i].Count;
                }
            }

            return output;
        }

        /// <summary>
        /// Builds the header of the value table. It has an empty first cell, then "CellID ",
        /// "Number of SSSs" and "Selected", then one "Value &lt;unit&gt;" cell per trace. The empty
        /// first cell puts the three titles in the columns that are empty in the label rows above.
        /// Each "Value" title then sits in its trace's column.
        /// </summary>
        private string GetTabHeaderLine(ISubMeasurementN5G sub, int numberTraces)
        {
            // The unit is computed once and repeated in every value column title.
            string Unit = CsvDbImportExportValueConverter.AddUnitString(sub.SetupN5G.MeasurementUnit);
            string output = string.Empty;

            output += _sep + "CellID " + _sep + "Number of SSSs" + _sep + "Selected";

            // With zero traces the header holds only the three key titles.
            for (int i = 0; i < numberTraces; i++)
            {
                output += _sep + "Value " + Unit;
            }

            return output;
        }

        /// <summary>
        /// Builds one table row for value index traceValIndex. It holds the cell id, the
        /// NoOfAntennas entry (under the "Number of SSSs" title) and the selected flag at that
        /// index. Then comes one cell per trace: that trace's value at the index, or an empty cell
        /// when the trace is shorter.
        /// </summary>
        private string GetTabTraceValueLine(ISubMeasurementN5G N5G, int numberTraces, int traceValIndex)
        {
            string output = string.Empty;
            // Reads TraceCollectionN5G, while the caller takes the row count from the collection
            // it passed to GetMaxNumberTraceValues.
            ITraceCollectionN5G trace = N5G.TraceCollectionN5G;

            // CellId, NoOfAntennas and IsSelected are indexed by row. If indexing any of them
            // fails, the caller's catch turns the whole trace block into false.
            output += _sep + trace.CellId[traceValIndex] + _sep + trace.NoOfAntennas[traceValIndex] + _sep + CsvDbImportExportValueConverter.GetYesNoString(trace.IsSelected[traceValIndex]);
            // numberTraces comes from the caller's collection count, so every row has the same
            // number of value cells as the header.
            for (int i = 0; i < numberTraces; i++)
            {
                // Handles traces shorter than the longest one. Example: at traceValIndex 4, a
                // trace with Count 3 gets an empty cell, and one with Count 5 gets its fifth
                // value.
                if (traceValIndex >= trace[i].Count)
                {
                    output += _sep;
                }
                else
                {
                    // Each value goes through WriteValue with the configured provider.
                    output += _sep + CsvDbImportExportValueConverter.WriteValue(trace[i][traceValIndex].TraceValue, this._provider);
                }
            }

            return output;
        }

        /// <summary>
        /// Builds the "Signal(s)" row from the signal type of each trace's Tracetype, written by
        /// the converter's Signal helper. Unlike most rows, each cell is followed by a separator
        /// rather than preceded by one. The label is followed by four separators so that the first
        /// signal still lands in the fifth cell. The row ends with a trailing separator.
        /// </summary>
        private string GetSignals(ISubMeasurementN5G N5G, int numberTraces)
        {
            string output = "Signal(s)" + _sep + _sep + _sep + _sep;
            ITraceCollectionN5G trace = N5G.TraceCollectionN5G;

            for (int i = 0; i < numberTraces; i++)
            {
                // Uses SignalTypeAccess rather than TraceTypeAccess, so this row shows the signal
                // of the same Tracetype whose result type appears in the type row.
                SignalTypes type =
                    SignalTypeAccess.GetSignalType(trace[i].TraceParams.Tracetype);
                // Every trace gets a cell here, including an Unknown type, whichever text the
                // Signal helper gives for it.
                output += CsvDbImportExportValueConverter.Signal(type) + _sep;
            }

            return output;
        }

        /// <summary>
        /// Builds the "Selected" row with the same layout as the signal row. For each trace it
        /// writes an empty cell when the signal type is Unknown, the yes string when the type is
        /// found in SignalsSelected, and the no string otherwise.
        /// </summary>
        private string GetSignalsSelected(ISubMeasurementN5G N5G, int numberTraces)
        {
            string output = "Selected" + _sep + _sep + _sep + _sep;
            // Looked up per trace with IndexOf, so a signal type that occurs in several traces is
            // marked the same way in each of them.
            ISignalsSelected selected = N5G.SignalsSelected;
            ITraceCollectionN5G trace = N5G.TraceCollectionN5G;

            for (int i = 0; i < numberTraces; i++)
            {
                SignalTypes type =
                    SignalTypeAccess.GetSignalType(trace[i].TraceParams.Tracetype);
                // Unknown is checked first, so it is never looked up in the selection. It yields
                // only the trailing separator, i.e. an empty cell.
                if (type == SignalTypes.Unknown)
                {
                    output += _sep;
                }
                else if (selected.IndexOf(type) >= 0)
                {
                    // A non-negative index means the type is in the selection.
                    output += CsvDbImportExportValueConverter.GetYesNoString(true) + _sep;
                }
                else
                {
                    // Known types that are not in the selection.
                    output += CsvDbImportExportValueConverter.GetYesNoString(false) + _sep;
                }
            }

            return output;
        }

        /// <summary>
        /// Returns the largest Count among the traces of coll, which becomes the number of table
        /// rows; an empty collection gives 0. When the largest count is exactly 1 and the first
        /// cell id is 0, it returns 0, so no value rows are written and the count row shows zeros.
        /// Any exception while reading also gives 0, so the caller writes no rows instead of
        /// failing.
        /// </summary>
        private int GetMaxNumberTraceValues(ITraceCollectionN5G coll)
        {
            try
            {
                // Starts at 0, so a collection without traces, or with only empty traces, yields
                // 0.
                int maxValues = 0;

                // Read once before the loop; traces are visited from index 0.
                int traceNumber = coll.Count;
                for (int i = 0; i < traceNumber; i++)
                {
                    int traceValueNumber = coll[i].Count;
                    // Strictly greater, so ties keep the earlier maximum; only the number matters.
                    if (traceValueNumber > maxValues)
                    {
                        maxValues = traceValueNumber;
                    }
                }

                // Only the one-value case is checked. With two or more values the cell id is not
                // inspected.
                if (maxValues == 1)
                {
                    // CellId[0] is the cell id of row 0, the only row in this case.
                    if (coll.CellId[0] == 0)
                    {
                        // dummy trace, is not shown (spot trace without result to show)
                        return 0;
                    }
                }

                // Example: trace counts 4, 7 and 7 return 7.
                return maxValues;
            }
            catch
            {
                // The exception is swallowed. GetTraceSpecificCsvOutput then adds no value rows,
                // and GetNumberTraceValuesLine writes "0" for every trace.
                return 0;
            }
        }
    }
}
