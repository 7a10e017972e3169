/*
 * Turns an LTE sub-measurement into CSV text for a database export, in three blocks: setup
 * parameters, common sweep figures, and a per-trace table. A caller builds the strategy with a
 * column separator and a format provider, then calls the three interface methods. Each method
 * returns false with an empty out string when the sub-measurement is not LTE or when a step
 * throws. The per-trace block is assembled from private row builders. Every row they return puts
 * its first value in the fifth column, so labels, spacer columns and trace columns line up across
 * rows, which are joined with CR LF.
 */
using System;
using System.Linq;
using System.Text;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// Mode-specific exporter used for LTE measurements. The instance keeps only formatting
    /// settings plus one cached reference, so the same object can produce output for several
    /// sub-measurements in turn. Nothing carries over from one call to the next except that cached
    /// field, which each setup export overwrites before reading it.
    /// </summary>
    internal class CsvDbExportLteStrategy : ICsvDbModeSpecificExporterStrategy
    {
        /// <summary>
        /// Column separator inserted between cells of every row. The row builders count on it to
        /// place values in fixed columns, so each separator appended or skipped shifts every later
        /// cell of that row by one column.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Format provider passed to the converter's WriteValue for the numeric fields that go
        /// through it. Fields appended by plain string concatenation do not use it.
        /// </summary>
        private readonly IFormatProvider _provider;
        /// <summary>
        /// LTE view of the sub-measurement last handed to GetSetupModeSpecificCsvOutput. It is
        /// assigned at the start of that method and read only there, so its value between calls has
        /// no effect on the other two exports, which use their own local casts.
        /// </summary>
        private ISubMeasurementLte _lte;


        /// <summary>
        /// Stores the separator and provider exactly as given; neither is checked. With a null
        /// separator, string concatenation treats it as empty, so cells would join without any
        /// delimiter.
        /// </summary>
        internal CsvDbExportLteStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }


        #region ICsvDbModeSpecificExporterStrategy Member

        /// <summary>
        /// Writes the setup block as eleven label/value rows, each ending in CR LF, in a fixed
        /// order. The text is built in a StringBuilder and copied to output only after every row
        /// has been appended, so a failure midway leaves output empty rather than partial. Returns
        /// false for a non-LTE or null sub-measurement, or for any exception, and true otherwise.
        /// </summary>
        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            // Out parameters must be assigned on every path. Setting it first means the early
            // return and the catch both hand back an empty string.
            output = string.Empty;

            var sb = new StringBuilder();
            try
            {
                // The as-cast yields null instead of throwing when sub is another measurement
                // type, and a null sub gives null too. The check right after turns either case
                // into a plain false result.
                _lte = sub as ISubMeasurementLte;
                if (_lte == null) return false;

                // Each row has the form label, separator, value, CR LF. With a semicolon
                // separator, and a centre frequency that WriteValue renders as 1800000000, the row
                // reads Fcent [Hz];1800000000 followed by CR LF. The exact number text depends on
                // WriteValue and _provider.
                sb.Append("Fcent [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(_lte.SetupLte.Fcent,_provider) + "\r\n");
                // The CBW row takes its number from the setup's Rbw property and formats it
                // through WriteValue the same way as Fcent.
                sb.Append("CBW [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(_lte.SetupLte.Rbw, _provider) + "\r\n");
                // The averaging method is turned into text by the converter rather than written as
                // its raw value.
                sb.Append("Avg.Method" + _sep + CsvDbImportExportValueConverter.GetAverageMethodString(_lte.SetupLte.AveragingMethod.AvgMethod) + "\r\n");
                // TimeAvg is appended by string concatenation, which calls the value's own
                // ToString without _provider. Its text therefore follows default formatting, not
                // the provider used by the WriteValue rows. Navg and the noise suppression ratio
                // below are written the same way.
                sb.Append("Time Avg. [s]" + _sep + _lte.SetupLte.AveragingMethod.TimeAvg + "\r\n");
                sb.Append("Navg" + _sep + _lte.SetupLte.AveragingMethod.NoOfSamplesForAverage + "\r\n");
                sb.Append("kNoiseCapFactor [dB]" + _sep + _lte.SetupLte.NoiseSuppression.NoiseSuppressionRatio + "\r\n");
                // The on/off state of noise suppression is mapped to text by the converter. The
                // ratio on the row above is written whether or not suppression is on.
                sb.Append("Noise Cap" + _sep + CsvDbImportExportValueConverter.GetNoiseCapString(_lte.SetupLte.NoiseSuppression.NoiseSuppressionOn) + "\r\n");
                // The correction factor is numeric and goes through WriteValue with _provider. The
                // mode on the next row is derived by the converter from the boolean
                // isCorrectionOn.
                sb.Append("PwrCorrFact" + _sep + CsvDbImportExportValueConverter.WriteValue(_lte.SetupLte.PowerCorrection.CorrectionFactor,_provider) + "\r\n");
                sb.Append("PwrCorrMode" + _sep + CsvDbImportExportValueConverter.GetCorrectionModeString(_lte.SetupLte.PowerCorrection.isCorrectionOn) + "\r\n");
                // CpLength and CellSync are written with their parameterless ToString, with no
                // converter or provider involved.
                sb.Append("CPLength" + _sep + _lte.SetupLte.CpLength.ToString() + "\r\n");
                sb.Append("CellSync" + _sep + _lte.SetupLte.CellSync.ToString() + "\r\n");

                // Output is assigned only here, after all eleven rows were appended. Any exception
                // above skips this line.
                output = sb.ToString();
            }
            catch
            {
                // Every exception is swallowed and reported only as false. The caller gets no
                // detail, and output keeps the empty string set at the top.
                return false;
            }

            // Reached only after the try block completed, so output now holds the full block.
            return true;

        }

        /// <summary>
        /// Writes five rows of sweep-level figures: sweep counter, sweep time, average progress,
        /// the count of result types in use and the count of signals in use. The first three come
        /// from the LTE trace collection's parameters, the fourth from ResultTypesUsed and the last
        /// from NoOfSignalsUsed on the sub-measurement. As with the setup block, output is set only
        /// after all rows are built, and any failure yields false with an empty string.
        /// </summary>
        public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
        {
            var spec = sub as ISubMeasurementLte;
            // ResultTypesUsed is read before the try block, guarded by the null test on spec, so a
            // non-LTE input does not touch it. This read sits outside the try, unlike the rest of
            // the method's work.
            var resultTypes = spec == null ? null : spec.ResultTypesUsed;
            output = string.Empty;
            var sb = new StringBuilder();

            try
            {
                // A non-LTE or null sub-measurement ends here with false, after output was already
                // set to empty.
                if (spec == null) return false;

                // All three sweep figures are concatenated with their own ToString formatting
                // rather than WriteValue, so _provider does not affect them.
                sb.Append("Sweep Counter" + _sep + spec.TraceCollectionLte.TraceCollectionParamsLte.SweepCounter + "\r\n");
                sb.Append("Sweep Time [ms]" + _sep + spec.TraceCollectionLte.TraceCollectionParamsLte.SweepTime + "\r\n");
                sb.Append("Avg Progress [%]" + _sep + spec.TraceCollectionLte.TraceCollectionParamsLte.AverageProgress + "\r\n");
                // If ResultTypesUsed returned null, reading Count throws. The catch turns that
                // into false, and no part of this block is emitted.
                sb.Append("Number Used Result Types" + _sep + resultTypes.Count + "\r\n");
                sb.Append("Number Used Signals" + _sep + spec.NoOfSignalsUsed + "\r\n");
                output = sb.ToString();
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Writes the trace table for the LTE sub-measurement. It needs the sub-measurement's trace
        /// collection as ITraceCollectionLte and the access object as ITraceCollectionAccessLte.
        /// The first decides how many trace columns there are and how many value rows follow. The
        /// second supplies the summary table read by the analog, noise flag and total rows. Rows
        /// are appended in a fixed order, and output is set only when all of them succeed; any
        /// exception gives false and an empty string.
        /// </summary>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub,ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
			// Assigned before the try so that the early false returns and the catch all leave a
			// defined empty string.
			output = string.Empty;
			var sb = new StringBuilder();

            try
            {

                var spec = sub as ISubMeasurementLte;
                if (spec == null) return false;

                // This cast is not checked for null. When the access object is not the LTE kind,
                // the first helper that reads its TraceCollectionTable throws, and the catch below
                // turns the whole export into false.
                var lteAccess = TraceCollectionAccess as ITraceCollectionAccessLte;

                // TraceCollection must implement ITraceCollectionLte; otherwise the method returns
                // false before writing anything.
                var coll = spec.TraceCollection as ITraceCollectionLte;
                if (coll == null) return false;

                // numberTraces fixes the number of trace columns in every row below. The helpers
                // for signals, selection and value rows read spec.TraceCollectionLte rather than
                // this coll. The summary rows index lteAccess.TraceCollectionTable at position
                // numberTraces. Those sources must hold enough entries for this count.
                int numberTraces = coll.Count;

                // Row order is: result types, overdriven flags, analog values, analog noise flags,
                // signal names, signal selection, totals, value counts, table header, then one row
                // per value index. Each helper returns a row without a line break, so CR LF is
                // added here for every row.
                sb.Append(GetTraceTypeLine(coll,numberTraces) + "\r\n");
                sb.Append(GetTraceOverdrivenLine(coll, numberTraces) + "\r\n");
                // The analog and noise flag rows come from two helpers that apply identical NaN
                // and first-of-group tests to the same fields. As a result, a noise flag always
                // lands in the same column as the analog value it belongs to.
                sb.Append(GetTraceAnalogLine(spec,lteAccess, numberTraces) + "\r\n");
                sb.Append(GetTraceAnalogNoiseFlagLine(spec, lteAccess, numberTraces) + "\r\n");
                sb.Append(GetSignals(spec,numberTraces) + "\r\n");
                sb.Append(GetSignalsSelected(spec, numberTraces) + "\r\n");
                // The total row is written after the signal rows, although it reads the same
                // summary entry as the analog rows.
                sb.Append(GetTraceTotalLine(spec, lteAccess, numberTraces) + "\r\n");
                sb.Append(GetNumberTraceValuesLine(coll,numberTraces) + "\r\n");
                sb.Append(GetTabHeaderLine(spec,numberTraces) + "\r\n");
                // The number of value rows is the longest trace's value count, subject to the
                // special case in GetMaxNumberTraceValues that can reduce it to zero. With zero,
                // the header row is still written but no value rows follow.
                int maxTraceValues = GetMaxNumberTraceValues(coll);
                for (int i = 0; i < maxTraceValues; i++)
                {
                    sb.Append(GetTabTraceValueLine(spec,numberTraces, i) + "\r\n");
                }
                output = sb.ToString();
                return true;

            }
            catch (Exception)
            {
                // Any exception from a helper, including a null or out-of-range access in the
                // model, lands here and discards everything built so far.
                return false;
            }

        }

        #endregion

        /// <summary>
        /// Builds the Result Type(s) row. Each trace's type string is written only where it differs
        /// from the last string written, and a repeat adds just an empty cell, so a run of traces
        /// with the same type is labelled once, at its first column. With types A, A, B and a
        /// semicolon separator, the row is Result Type(s);;;;A;;B: three spacer cells, then A, an
        /// empty cell, and B. Only neighbours merge: A, B, A writes all three names.
        /// </summary>
        private string GetTraceTypeLine(ITraceCollectionLte coll, int numberTraces)
        {

            string prevText = string.Empty;
            // The label fills the first column, and the three separators leave the CellID, antenna
            // and selection columns of the later table empty, so the first trace's cell is in the
            // fifth column.
            string result = "Result Type(s)" + _sep + _sep + _sep;
            for (int i = 0; i < numberTraces; i++)
            {
                // The trace's Tracetype is first mapped to a series type and then to text. The
                // comparison below uses that text, so two types that convert to the same string
                // are treated as one run.
                TraceTypes type = TraceTypeAccess.GetTraceSeriesType(coll[i].TraceParams.Tracetype);

                if (CsvDbImportExportValueConverter.GetTraceTypString(type).Equals(prevText))
                {
                    result += _sep;
                }
                else
                {
                    result = result + _sep + CsvDbImportExportValueConverter.GetTraceTypString(type);
                    prevText = CsvDbImportExportValueConverter.GetTraceTypString(type);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the Overdriven row using the same runs as the Result Type(s) row, grouped by type
        /// text, not by the flag. Only the first trace of each run contributes its overdriven
        /// yes/no text. Later traces in the run get empty cells even when their own flag differs.
        /// With types A, A, B and flags no, yes, no, the row shows the first trace's no, an empty
        /// cell, then the third trace's no.
        /// </summary>
        private string GetTraceOverdrivenLine(ITraceCollectionLte coll, int numberTraces)
        {

            string prevText = string.Empty;
            string result = "Overdriven" + _sep + _sep + _sep;
            for (int i = 0; i < numberTraces; i++)
            {
                TraceTypes type = TraceTypeAccess.GetTraceSeriesType(coll[i].TraceParams.Tracetype);

                if (CsvDbImportExportValueConverter.GetTraceTypString(type).Equals(prevText))
                {
                    result += _sep;
                }
                else
                {
                    result = result + _sep + CsvDbImportExportValueConverter.GetYesNoString(coll[i].TraceParams.Overdriven);
                    // prevText tracks the type text, not the flag text, which keeps this row's
                    // empty cells in the same places as in the Result Type(s) row.
                    prevText = CsvDbImportExportValueConverter.GetTraceTypString(type);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the Total row from the summary entry at index numberTraces of the access object's
        /// table. It checks sixty-three fields in a fixed order, in seven groups of nine: Act, Max,
        /// MxA, Avg, MnA, Min and Std. Each group covers Pss, Sss, RsAvg, RsSum, RsMax and Rs0 to
        /// Rs3. A NaN field adds nothing at all, not even an empty cell, so every present value
        /// moves one column left for each NaN field before it.
        /// </summary>
        private string GetTraceTotalLine(ISubMeasurementLte spec, ITraceCollectionAccessLte coll, int numberTraces)
        {
            // The label carries the measurement unit text from the converter. Three spacer cells
            // follow so that values start in the fifth column, like the other rows.
            var result = "Total " + CsvDbImportExportValueConverter.AddUnitString(spec.SetupLte.MeasurementUnit) + _sep + _sep + _sep;

            // Example: if PssActTotal is 2.5, SssActTotal is NaN and RsAvgActTotal is 3.0, the row
            // gets 2.5 and then 3.0 in adjacent columns. The column of a value therefore depends
            // on how many earlier fields are NaN, not on which field it is.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0ActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1ActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2ActTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3ActTotal, _provider);
            }
            // Max group, in the same nine-field order as the Act group above.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MaxTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MaxTotal, _provider);
            }
            // MxA group, same nine-field order; only the field names differ from the groups around
            // it.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MxATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MxATotal, _provider);
            }
            // Avg group, following MxA. Reordering any group would move every later value into a
            // different column.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssAvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssAvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgAvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumAvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxAvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0AvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1AvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2AvgTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3AvgTotal, _provider);
            }
            // MnA group, again checked field by field, with no empty cell for NaN.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MnATotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnATotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MnATotal, _provider);
            }
            // Min group, same order and same skip rule.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MinTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MinTotal, _provider);
            }
            // Std group, the last of the seven. Its Rs3 field is the last possible cell of the
            // row.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssStdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssStdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgStdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumStdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxStdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0StdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1StdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2StdTotal, _provider);
            }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdTotal))
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3StdTotal, _provider);
            }
            // The row has no trailing separator. Its width ranges from just the label and three
            // spacers, when every field is NaN, up to sixty-three value cells.
            return result;
        }

        /// <summary>
        /// Builds the Analog row from the same summary entry, over seven groups of nine Analog
        /// fields. Within each group, only the first non-NaN field writes its value. Every later
        /// non-NaN field in that group adds an empty cell, and NaN fields add nothing. The number
        /// of cells thus equals the number of non-NaN fields, with at most one value per group, so
        /// at most seven values appear.
        /// </summary>
        private string GetTraceAnalogLine(ISubMeasurementLte spec, ITraceCollectionAccessLte coll, int numberTraces)
        {
            // There are seven flags, one per group. Each starts true and is set false once its
            // group has written a value, so true means the group has not written yet. pssWritten
            // guards the Act group, pssMaxWritten Max, pssMaxAWritten MxA, rsSumWritten Avg,
            // rsSumAvgWritten MnA, pssMinWritten Min and pssStdWritten Std.
            bool pssWritten = true;
            bool rsSumWritten = true;
            bool pssMaxWritten = true;
            bool pssMaxAWritten = true;
            bool rsSumAvgWritten = true;
            bool pssMinWritten = true;
            bool pssStdWritten = true;
            // The label includes the unit text, as in the Total row, and three spacer cells
            // follow.
            var result = "Analog " + CsvDbImportExportValueConverter.AddUnitString(spec.SetupLte.MeasurementUnit) + _sep + _sep + _sep;

            // Example for the Act group: Pss is NaN, Sss is 1.5, RsAvg is 2.0 and the rest are
            // NaN. Pss adds nothing. Sss writes 1.5 and clears pssWritten. RsAvg is non-NaN but
            // the flag is cleared, so it adds only an empty cell. The group contributes the cells
            // 1.5 and empty.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog, _provider);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog)) { result += _sep; }
            // Max group, guarded by pssMaxWritten. It starts fresh, so its first non-NaN field
            // writes a value even when the Act group already wrote one.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog, _provider);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog)) { result += _sep; }
            // MxA group, guarded by pssMaxAWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog, _provider);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog)) { result += _sep; }
            // Avg group, guarded by rsSumWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssAvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssAvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog, _provider);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog)) { result += _sep; }
            // MnA group, guarded by rsSumAvgWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog, _provider);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog)) { result += _sep; }
            // Min group, guarded by pssMinWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog, _provider);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog)) { result += _sep; }
            // Std group, guarded by pssStdWritten; after it, no more cells are added.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssStdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssStdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog, _provider);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog)) { result += _sep; }


            // As with the Total row, there is no trailing separator. A row whose fields are all
            // NaN is only the label and three spacers.
            return result;
        }


        /// <summary>
        /// Builds the AnalogNoiseFlag row. It repeats the Analog row's tests exactly, reading the
        /// Analog values for NaN and using the same seven flags. In the single written cell of each
        /// group, however, it puts the converter's text for the matching NF field instead of the
        /// value. Cells therefore line up one to one with the Analog row. Any change to the Analog
        /// row's order or tests has to be mirrored here to keep that alignment.
        /// </summary>
        private string GetTraceAnalogNoiseFlagLine(ISubMeasurementLte spec, ITraceCollectionAccessLte coll, int numberTraces)
        {
    		// These are the same seven flags, with the same group mapping as in
    		// GetTraceAnalogLine. They are local, so nothing is shared with that method's run.
    		bool pssWritten = true;
            bool rsSumWritten = true;
            bool pssMaxWritten = true;
            bool pssMaxAWritten = true;
            bool rsSumAvgWritten = true;
            bool pssMinWritten = true;
            bool pssStdWritten = true;
            // The label has no unit, since the cells hold flag text, but still has three spacer
            // cells so the first flag sits in the fifth column.
            var result = "AnalogNoiseFlag" + _sep + _sep + _sep;

            // The condition tests PssActAnalog, the value, while the written text comes from
            // PssActAnalogNF. A flag is emitted only where the Analog row wrote a value, and an NF
            // field is read only in that case.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0ActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1ActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2ActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog) && pssWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3ActAnalogNF);
                pssWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog)) { result += _sep; }
            // Max group: tests the MaxAnalog values and writes the MaxAnalogNF flags, guarded by
            // pssMaxWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog) && pssMaxWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalogNF);
                pssMaxWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog)) { result += _sep; }
            // MxA group: tests the MxA_Analog values and writes the MxA_AnalogNF flags.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog) && pssMaxAWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MxA_AnalogNF);
                pssMaxAWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog)) { result += _sep; }
            // Avg group: tests the AvgAnalog values and writes the AvgAnalogNF flags, guarded by
            // rsSumWritten as in the Analog row.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssAvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssAvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog) && rsSumWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalogNF);
                rsSumWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog)) { result += _sep; }
            // MnA group, guarded by rsSumAvgWritten, mirroring the Analog row.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog) && rsSumAvgWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MnA_AnalogNF);
                rsSumAvgWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog)) { result += _sep; }
            // Min group, guarded by pssMinWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog) && pssMinWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MinAnalogNF);
                pssMinWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog)) { result += _sep; }
            // Std group, the last; guarded by pssStdWritten.
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssStdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssStdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumStdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0StdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1StdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2StdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog)) { result += _sep; }
            if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog) && pssStdWritten)
            {
                result += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3StdAnalogNF);
                pssStdWritten = false;
            }
            else if (!float.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog)) { result += _sep; }


            // Returned without a trailing separator, with the same cell count as the Analog row.
            return result;
        }

        /// <summary>
        /// Builds the Number Values row: one cell per trace, holding that trace's value count. When
        /// GetMaxNumberTraceValues reports zero, every trace is written as 0 instead, even a trace
        /// that holds a value, so the row agrees with the absence of value rows that follows.
        /// Example: two traces with one value each and CellId[0] equal to 0 give a maximum of 1,
        /// which the helper turns into 0, so the row shows 0 and 0 rather than 1 and 1.
        /// </summary>
        private string GetNumberTraceValuesLine(ITraceCollectionLte coll, int numberTraces)
        {
            var result = "Number Values" + _sep + _sep + _sep;
            // The maximum is computed here, and GetTraceSpecificCsvOutput computes it again
            // afterwards for its row loop; both calls receive the same coll.
            if (GetMaxNumberTraceValues(coll) != 0)
            {
                for (int i = 0; i < numberTraces; i++)
                {
                    // Each count is appended by concatenation, so it appears as its plain ToString
                    // text.
                    result += _sep + coll[i].Count;
                }
            }
            else
            {
                // Either branch writes exactly numberTraces cells, so the row width matches the
                // header whichever branch runs.
                for (int i = 0; i < numberTraces; i++)
                {
                    result += _sep + "0";
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the header of the value table. It starts with an empty cell under the row labels,
        /// then CellID, Number of Antennas and Selected, then one Value heading with unit text per
        /// trace. With two traces, the row holds an empty cell, CellID with a trailing space,
        /// Number of Antennas, Selected, and two Value headings, each followed by the unit text.
        /// </summary>
        private string GetTabHeaderLine(ISubMeasurementLte sub, int numberTraces)
        {
            var unit = CsvDbImportExportValueConverter.AddUnitString(sub.SetupLte.MeasurementUnit);
            var result = string.Empty;
            // The leading separator leaves the first column empty, matching the label column of
            // the rows above, so the Value headings fall in the fifth column onward.
            result = result + _sep + "CellID " + _sep + "Number of Antennas" + _sep + "Selected";
            for (var i = 0; i < numberTraces; i++)
            {
                // There is one Value heading per trace, each with the same unit text; the header
                // does not distinguish one trace from another.
                result += _sep + "Value " + unit;
            }

            return result;
        }


        /// <summary>
        /// Builds one row of the value table for value index traceValIndex. The first three cells
        /// come from the collection's per-row CellId, NoOfAntennas and IsSelected lists at that
        /// index. Then each trace contributes its value at the same index, or an empty cell when it
        /// is shorter. Those per-row lists must have at least as many entries as the longest trace,
        /// because they are indexed for every row the caller requests.
        /// </summary>
        private string GetTabTraceValueLine(ISubMeasurementLte lte, int numberTraces, int traceValIndex)
        {
            var result = string.Empty;
            // Reads TraceCollectionLte from the sub-measurement, a property other than the
            // TraceCollection the caller cast and counted. Both must agree on the trace count for
            // the loop below.
            var coll = lte.TraceCollectionLte;

            // A leading separator leaves the label column empty. Selection is rendered as the
            // converter's yes/no text, while CellId and NoOfAntennas use plain ToString.
            result = result + _sep + coll.CellId[traceValIndex] + _sep + coll.NoOfAntennas[traceValIndex] + _sep + CsvDbImportExportValueConverter.GetYesNoString(coll.IsSelected[traceValIndex]);
            for (var i = 0; i < numberTraces; i++)
            {
                // When a trace has fewer values than this row index, no value is written for it.
                // One separator is appended instead, leaving an empty cell.
                if (traceValIndex >= coll[i].Count)
                {
                    result += _sep;
                }
                else
                {
                    // The value is formatted with WriteValue and _provider, like the setup
                    // numbers. Example: for row index 2, with traces of 5 and 2 values, the row
                    // gets the first trace's third value and then an empty cell.
                    result += _sep + CsvDbImportExportValueConverter.WriteValue(coll[i][traceValIndex].TraceValue, _provider);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the Signal(s) row: one signal name per trace, derived from each trace's Tracetype
        /// by SignalTypeAccess and converted to text. Unlike the rows above, each name is followed
        /// by a separator rather than preceded by one. That is why the label is followed by four
        /// separators instead of three. The first name still lands in the fifth column, and the row
        /// ends with a trailing separator.
        /// </summary>
        private string GetSignals(ISubMeasurementLte lte, int numberTraces)
        {
            var result = string.Empty;
            // The empty initial value is replaced at once; the four separators close the label
            // cell and three spacer cells.
            result = "Signal(s)" + _sep + _sep + _sep + _sep;
            var coll = lte.TraceCollectionLte;

            for (int i = 0; i < numberTraces; i++)
            {
                // Each trace's type is looked up anew, so traces of the same signal type repeat
                // the name. Unlike the Result Type(s) row, no run merging happens here.
                SignalTypes type = SignalTypeAccess.GetSignalType(coll[i].TraceParams.Tracetype);
                // The separator follows the name, which leaves an empty column after the last
                // trace.
                result = result + CsvDbImportExportValueConverter.Signal(type) + _sep;
            }

            return result;
        }

        /// <summary>
        /// Builds the Selected row in the same layout as the Signal(s) row: four separators after
        /// the label, then one cell per trace, each closed by a separator. A trace whose signal
        /// type is Unknown gets an empty cell. Otherwise the cell says yes when the type appears in
        /// the sub-measurement's SignalsSelected list, and no when it does not.
        /// </summary>
        private string GetSignalsSelected(ISubMeasurementLte lte, int numberTraces)
        {
            var result = string.Empty;
            // Four separators, for the same reason as in the Signal(s) row: each cell is closed by
            // its separator, not opened by it.
            result = "Selected" + _sep + _sep + _sep + _sep;
            // Looked up once and reused for every trace. Membership is tested with IndexOf, where
            // any non-negative index counts as selected.
            ISignalsSelected selected = lte.SignalsSelected;
            var coll = lte.TraceCollectionLte;
            for (int i = 0; i < numberTraces; i++)
            {
                SignalTypes type = SignalTypeAccess.GetSignalType(coll[i].TraceParams.Tracetype);

                // Unknown is checked before the selection lookup, so an Unknown entry in
                // SignalsSelected never marks a trace as selected.
                if (type == SignalTypes.Unknown)
                {
                    result += _sep;
                }
                else if (selected.IndexOf(type) >= 0)
                {
                    // Example: SignalsSelected holds one type, and three traces map to that type,
                    // another known type, and Unknown. The row cells are yes, no, and empty.
                    result = result + CsvDbImportExportValueConverter.GetYesNoString(true) + _sep;
                }
                else
                {
                    // A known type absent from SignalsSelected gets the converter's no text.
                    result = result + CsvDbImportExportValueConverter.GetYesNoString(false) + _sep;
                }

            }
            return result;
        }

        /// <summary>
        /// Returns the largest value count across all traces, which the caller uses as the number
        /// of table rows; an empty collection gives 0. One case is forced to 0: when the longest
        /// trace has exactly one value and the first CellId entry is 0. In that case, no value rows
        /// are exported and every trace's count is shown as 0. Any exception, for instance while
        /// reading CellId, also yields 0 rather than failing the export.
        /// </summary>
        private int GetMaxNumberTraceValues(ITraceCollectionLte coll)
        {
            try
            {

                int maxValues = 0;
                // The collection count is read once. Each trace's Count is then compared with the
                // running maximum, which starts at 0.
                int count = coll.Count;

                for (int i = 0; i < count; i++)
                {
                    int curCount = coll[i].Count;
                    if (curCount > maxValues)
                    {
                        maxValues = curCount;
                    }

                }

                // Thanks to short-circuit evaluation, the CellId check runs only when the maximum
                // is exactly 1; with a maximum of 0, the CellId list is not touched. With a
                // maximum of 2 or more, the value of CellId[0] does not matter.
                if (maxValues == 1 && coll.CellId[0] == 0)
                {
                    return 0;
                }

                return maxValues;
            }
            catch
            {
                // Because the exception is swallowed here, a failure while finding the maximum
                // reduces the table to its header and zero counts, while the calling export can
                // still return true.
                return 0;
            }
        }
    

    }
}
