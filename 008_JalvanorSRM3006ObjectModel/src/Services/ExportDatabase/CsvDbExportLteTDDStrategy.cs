/*
 * Turns one LTE TDD sub-measurement into CSV text in three independent parts: setup parameters,
 * common trace statistics, and a trace table. Each part is returned through an out string plus a
 * success flag. Each public method casts its argument to ISubMeasurementLteTDD itself and returns
 * false with an empty output when the cast fails, so no call order between them is needed.
 * Exceptions while building are caught and also yield false with an empty output, because the text
 * is collected in a StringBuilder and copied out only after the last line. The table part calls
 * private line builders in a fixed order, each using the constructor's separator, and every line
 * ends with CRLF.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
	/// <summary>
	/// Besides the separator and provider fixed at construction, the only instance state is
	/// _lteTDD. It is overwritten on each setup call, so one instance can be reused for several
	/// sub-measurements.
	/// </summary>
	class CsvDbExportLteTDDStrategy : ICsvDbModeSpecificExporterStrategy
	{
		// member
		private readonly string _sep;
		/// <summary>
		/// Passed to CsvDbImportExportValueConverter.WriteValue for the values written through it.
		/// Values concatenated straight into a line never see it.
		/// </summary>
		private readonly IFormatProvider _provider;
		/// <summary>
		/// Written only by GetSetupModeSpecificCsvOutput, and set to null when its cast fails. The
		/// trace methods use locals instead, so they do not depend on this field.
		/// </summary>
		private ISubMeasurementLteTDD _lteTDD;
		// construction
		internal CsvDbExportLteTDDStrategy(string seperator, IFormatProvider provider)
		{
			// Neither argument is checked. String concatenation turns a null separator into
			// nothing, so the field boundaries would vanish.
			_sep = seperator;
			_provider = provider;
		}

		// ICsvDbModeSpecificExporterStrategy
		public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
		{
			// output is an out parameter, so it must be set before any return. This empty default
			// is what a caller sees on every false return from this method.
			output = string.Empty;
			// Lines are gathered here and copied to output only after the last append. A failure
			// half-way therefore returns an empty string, never a partial block.
			StringBuilder strBuilder = new StringBuilder();

			try
			{
				// The cast result goes into the shared field. A sub-measurement of another mode
				// makes it null, and the method returns false without appending anything.
				_lteTDD = sub as ISubMeasurementLteTDD;
				if (_lteTDD == null)
					return false;

				// Each line is label, separator, value and CRLF. With ';' the first line reads
				// 'Fcent [Hz];' followed by WriteValue's text for the center frequency under
				// _provider.
				strBuilder.Append("Fcent [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(_lteTDD.SetupLte.Fcent, _provider) + "\r\n");
				strBuilder.Append("CBW [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(_lteTDD.SetupLte.Rbw, _provider) + "\r\n");
				// The averaging method, noise-cap switch and correction mode go through converter
				// helpers, so their text comes from the converter rather than from the raw
				// property values.
				strBuilder.Append("Avg.Method" + _sep + CsvDbImportExportValueConverter.GetAverageMethodString(_lteTDD.SetupLte.AveragingMethod.AvgMethod) + "\r\n");
				// Time Avg., Navg and kNoiseCapFactor are concatenated directly. They use their
				// own ToString under the current culture, not WriteValue with _provider, so a
				// fractional value may show a different decimal mark than Fcent.
				strBuilder.Append("Time Avg. [s]" + _sep + _lteTDD.SetupLte.AveragingMethod.TimeAvg + "\r\n");
				strBuilder.Append("Navg" + _sep + _lteTDD.SetupLte.AveragingMethod.NoOfSamplesForAverage + "\r\n");
				strBuilder.Append("kNoiseCapFactor [dB]" + _sep + _lteTDD.SetupLte.NoiseSuppression.NoiseSuppressionRatio + "\r\n");
				strBuilder.Append("Noise Cap" + _sep + CsvDbImportExportValueConverter.GetNoiseCapString(_lteTDD.SetupLte.NoiseSuppression.NoiseSuppressionOn) + "\r\n");
				strBuilder.Append("PwrCorrFact" + _sep + CsvDbImportExportValueConverter.WriteValue(_lteTDD.SetupLte.PowerCorrection.CorrectionFactor, _provider) + "\r\n");
				strBuilder.Append("PwrCorrMode" + _sep + CsvDbImportExportValueConverter.GetCorrectionModeString(_lteTDD.SetupLte.PowerCorrection.isCorrectionOn) + "\r\n");
				// The last three lines write ToString output unchanged, with no converter mapping.
				strBuilder.Append("UpDownLinkConfig" + _sep + _lteTDD.SetupLte.UpDownLinkConfig.ToString() + "\r\n");
				strBuilder.Append("CPLength" + _sep + _lteTDD.SetupLte.CpLength.ToString() + "\r\n");
				strBuilder.Append("CellSync" + _sep + _lteTDD.SetupLte.CellSync.ToString() + "\r\n");
				output = strBuilder.ToString();
				return true;
			}
			catch   // Bugid 26981: catch of general exception is done to report error in case of RTE for possible hidden errors.
			{
				// Any exception, such as a null SetupLte or sub-object, becomes false with the
				// empty output; nothing is logged here.
				return false;
			}
		}
		/// <summary>
		/// Writes five label/value lines: sweep counter, sweep time, average progress, the number
		/// of used result types and the number of used signals. Only ResultTypesUsed is read before
		/// the try block; the null check on lte guards that read, so a non-LTE-TDD argument cannot
		/// throw there.
		/// </summary>
		public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
		{
			ISubMeasurementLteTDD lte = sub as ISubMeasurementLteTDD;
			IList<TraceTypes> traces = (lte != null) ? lte.ResultTypesUsed : null;

			output = string.Empty;
			StringBuilder strBuilder = new StringBuilder();

			try
			{
				// A non-null lte with a null ResultTypesUsed is not stopped here. traces.Count
				// then throws inside the try, and the method returns false with an empty output.
				if (lte == null)
					return false;

				// Sweep counter, sweep time and progress are concatenated without WriteValue, so
				// their text is their default ToString under the current culture.
				strBuilder.Append("Sweep Counter" + _sep + lte.TraceCollectionLte.TraceCollectionParamsLte.SweepCounter + "\r\n");
				strBuilder.Append("Sweep Time [ms]" + _sep + lte.TraceCollectionLte.TraceCollectionParamsLte.SweepTime + "\r\n");
				strBuilder.Append("Avg Progress [%]" + _sep + lte.TraceCollectionLte.TraceCollectionParamsLte.AverageProgress + "\r\n");
				
				// The count comes from the list read before the try. For example, two result types
				// give 'Number Used Result Types;2' with ';' as separator.
				strBuilder.Append("Number Used Result Types" + _sep + traces.Count.ToString() + "\r\n");
				strBuilder.Append("Number Used Signals" + _sep + lte.NoOfSignalsUsed + "\r\n");

				output = strBuilder.ToString();
				return true;
			}
			catch   // Bugid 26981: catch of general exception is done to report error in case of RTE for possible hidden errors.
			{
				return false;
			}
		}
		/// <summary>
		/// Builds the trace table: nine heading lines (types, overdriven, analog, noise flags,
		/// signals, selected, totals, value counts, column titles), then one row per value index up
		/// to the longest trace. It returns false with an empty output if the sub-measurement is
		/// not LTE TDD, if its TraceCollection is not an ITraceCollectionLte, or if any line
		/// builder throws.
		/// </summary>
		public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
		{
			output = string.Empty;
			StringBuilder strBuilder = new StringBuilder();

			try
			{
				// This is a local cast, not the _lteTDD field, so the method works whether or not
				// the setup export ran first.
				ISubMeasurementLteTDD lteTDD = sub as ISubMeasurementLteTDD;
				if (lteTDD == null)
					return false;
				
				// collAccess is not null-checked. If the access object is not an
				// ITraceCollectionAccessLte, the analog line builder throws on
				// TraceCollectionTable and the whole method returns false.
				ITraceCollectionAccessLte collAccess = TraceCollectionAccess as ITraceCollectionAccessLte;
				// The collection counted here is read through TraceCollection. The signal,
				// selected and value-row builders read TraceCollectionLte instead, and the count
				// taken from this one bounds their loops.
				ITraceCollectionLte coll = lteTDD.TraceCollection as ITraceCollectionLte;
				// Null means the trace collection is not an LTE collection. false is returned
				// before any line is built.
				if (coll == null)
					return false;

				// numberTraces sets the number of trace columns in every per-trace line. It is
				// also the index the analog, noise-flag and total lines use in
				// TraceCollectionTable: with three traces they read entry 3, so the table needs at
				// least four entries or those lines throw.
				int numberTraces = coll.Count;
				// The builders share no state except _sep and _provider, so the order of these
				// calls only fixes the order of lines in the file.
				strBuilder.Append(GetTraceTypeLine(coll, numberTraces) + "\r\n");
				// This line groups traces exactly as the line above does, so each overdriven flag
				// falls under the result-type name of its run.
				strBuilder.Append(GetTraceOverdrivenLine(coll, numberTraces) + "\r\n");

				// The analog and noise-flag lines apply identical NaN tests to the same table
				// entry, so their cells pair up one to one.
				strBuilder.Append(GetTraceAnalogLine(lteTDD, collAccess, numberTraces) + "\r\n");
				strBuilder.Append(GetTraceAnalogNoiseFlagLine(lteTDD, collAccess, numberTraces) + "\r\n");
				strBuilder.Append(GetSignals(lteTDD, numberTraces) + "\r\n");
				strBuilder.Append(GetSignalsSelected(lteTDD, numberTraces) + "\r\n");

				strBuilder.Append(GetTraceTotalLine(lteTDD, collAccess, numberTraces) + "\r\n");

				// The counts line calls GetMaxNumberTraceValues separately from the row loop
				// below. Both calls use the same collection, so the counts line shows zeros
				// exactly when no value rows follow.
				strBuilder.Append(GetNumberTraceValuesLine(coll, numberTraces) + "\r\n");
				// The header titles the three per-row fields and one value column per trace; each
				// value row below uses that same layout.
				strBuilder.Append(GetTabHeaderLine(lteTDD, numberTraces) + "\r\n");

				// max can be 0: with no traces, when the longest trace has one value and CellId[0]
				// is 0, or when an exception occurs inside the helper. In those cases the header
				// is the last line.
				int max = GetMaxNumberTraceValues(coll);
				for (int i = 0; i < max; i++)
				{
					// Each row reads CellId, NoOfAntennas and IsSelected at index i, so those
					// lists need at least max entries; otherwise the exception makes the whole
					// export return false.
					strBuilder.Append(GetTabTraceValueLine(lteTDD, numberTraces, i) + "\r\n");
				}

				output = strBuilder.ToString();
				return true;
			}
			catch (Exception)
			{
				// Same outcome as the bare catch blocks above: false, with output still empty.
				return false;
			}
		}

		// help routines
		// result types
		private String GetTraceTypeLine(ITraceCollectionLte coll, int numberTraces)
		{
			// Writes one cell per trace, starting in the fifth field, and names a result type only
			// where it differs from the last name written. A run of same-type traces shows the
			// name once, then blank cells. With ';' and types A, A, B the cells are ';A', ';',
			// ';B', giving 'Result Type(s);;;;A;;B'. A type that comes back after a different one
			// is written again, since only the previous name is kept.
			String prevTrace = String.Empty;

			// The label plus three separators leaves three empty fields under the CellID, antenna
			// and selected titles of the table header, so trace 0 sits in the same column as the
			// first 'Value' title.
			String sOut = "Result Type(s)" + _sep + _sep + _sep;
			// The loop bound is the caller's count, so coll[i] must exist for every i below
			// numberTraces.
			for (int i = 0; i < numberTraces; i++)
			{
				// The raw Tracetype is mapped to a TraceTypes series type and then to text. Runs
				// are detected on that text, so two types with the same text form one run.
				TraceTypes type = TraceTypeAccess.GetTraceSeriesType(coll[i].TraceParams.Tracetype);
				if (CsvDbImportExportValueConverter.GetTraceTypString(type).Equals(prevTrace))
				{
					// A repeated name still adds one separator, so later traces keep their
					// columns.
					sOut += _sep;
					continue;
				}
				// prevTrace changes only when a name is written. Since a repeat equals the stored
				// name anyway, this tracks the last trace's name.
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetTraceTypString(type);
				prevTrace = CsvDbImportExportValueConverter.GetTraceTypString(type);
			}
			return sOut;
		}
		private String GetTraceOverdrivenLine(ITraceCollectionLte coll, int numberTraces)
		{
			// Groups traces by result-type text exactly as GetTraceTypeLine does, but writes the
			// Overdriven flag of the first trace in each run. For types A, A, B the cells are the
			// flag of trace 0, a blank, and the flag of trace 2; trace 1's flag is not written
			// even if it differs from trace 0's.
			String prevTrace = String.Empty;

			String sOut = "Overdriven" + _sep + _sep + _sep;
			for (int i = 0; i < numberTraces; i++)
			{
				TraceTypes type = TraceTypeAccess.GetTraceSeriesType(coll[i].TraceParams.Tracetype);
				// The comparison uses the type text, not the Overdriven value, so the blanks here
				// fall in the same places as in the result-type line.
				if (CsvDbImportExportValueConverter.GetTraceTypString(type).Equals(prevTrace))
				{
					sOut += _sep;
					continue;
				}
				// Only the flag of the trace that starts a run reaches the output.
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetYesNoString(coll[i].TraceParams.Overdriven);
				prevTrace = CsvDbImportExportValueConverter.GetTraceTypString(type);
			}
			return sOut;
		}
		
		// Analog Values
		private String GetTraceTotalLine(ISubMeasurementLteTDD spec, ITraceCollectionAccessLte coll, int numberTraces)
		{
			// Writes every non-NaN total from table entry numberTraces in a fixed order of seven
			// blocks (Act, Max, MxA, Avg, MnA, Min, Std). Each block holds Pss, Sss, RsAvg, RsSum,
			// RsMax and Rs0 to Rs3, so there are at most 63 cells. A NaN adds no cell, so later
			// values shift left: if only PssActTotal and Rs0ActTotal are set, those two values
			// follow the three empty fields side by side.
			String sOut = "Total " + CsvDbImportExportValueConverter.AddUnitString(spec.SetupLte.MeasurementUnit) + _sep + _sep + _sep;

			// Each test reads the table entry again. An index past the end of TraceCollectionTable
			// throws here and fails the whole trace export.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxActTotal, _provider);

			// Within each block, Rs0 to Rs3 follow the five summary fields; the same order is used
			// in the analog and noise-flag lines.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0ActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1ActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2ActTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3ActTotal, _provider);

			// The remaining blocks repeat the nine-field pattern. Each NaN test guards exactly the
			// value it writes, so the cell count equals the number of non-NaN totals.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMaxTotal, _provider);

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MaxTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MaxTotal, _provider);

			// MxA block, written in full; unlike the analog line, no value in a block is reduced
			// to a blank cell.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMxATotal, _provider);

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MxATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MxATotal, _provider);

			// Avg block; the same nine fields and the same NaN rule.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssAvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssAvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgAvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumAvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxAvgTotal, _provider);

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0AvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1AvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2AvgTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3AvgTotal, _provider);

			// MnA block.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMnATotal, _provider);

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MnATotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnATotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MnATotal, _provider);

			// Min block.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMinTotal, _provider);

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MinTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MinTotal, _provider);

			// Std block, the last. After it the line ends with no trailing separator.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssStdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssStdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgStdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumStdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxStdTotal, _provider);

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0StdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1StdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2StdTotal, _provider);
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdTotal))
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3StdTotal, _provider);

			return sOut;
		}
		/// <summary>
		/// Walks the same 63 fields of table entry numberTraces, in the same order as the total
		/// line. Within each block of nine only the first non-NaN value is written; each later
		/// non-NaN value in that block adds an empty cell, and each NaN adds nothing. The line
		/// therefore holds at most seven values. Example with ';': Act block Pss = v, Sss = NaN,
		/// RsAvg non-NaN, the rest NaN gives ';v;', with the value, nothing for Sss, and a blank
		/// for RsAvg.
		/// </summary>
		private String GetTraceAnalogLine(ISubMeasurementLteTDD spec, ITraceCollectionAccessLte coll, int numberTraces)
		{
			// Go by the uses below, not the names: firstPssOut governs the Act block, firstPssMOut
			// the Max block, firstSssMOut the MxA block, firstPssSOut the Avg block and
			// firstSssOut the MnA block. The Min and Std blocks get flags declared just before
			// them.
			bool firstPssOut = true;
			bool firstSssOut = true;

			bool firstPssMOut = true;
			bool firstSssMOut = true;

			bool firstPssSOut = true;

			// The label carries the unit text for the setup's MeasurementUnit, followed by the
			// three empty fields shared by the per-trace lines.
			String sOut = "Analog " + CsvDbImportExportValueConverter.AddUnitString(spec.SetupLte.MeasurementUnit) + _sep + _sep + _sep;

			// The first non-NaN Act value is written and clears firstPssOut. The '!= false' test
			// is the same as testing the flag for true.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog))
			{
				// A non-NaN value after the block's first keeps a column as an empty cell. A NaN
				// falls through both branches and adds no column.
				sOut += _sep;
			}
			// Sss shares the Act block's flag, so its value is written only when Pss was NaN;
			// otherwise it gets a blank cell or nothing.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog))
			{
				sOut += _sep;
			}

			// Rs0 to Rs3 continue the Act block under the same flag. Once any earlier Act field
			// has been written, these can only add empty cells.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog, _provider);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog))
			{
				sOut += _sep;
			}

			// The Max block starts with a fresh flag, so its first non-NaN value is written
			// regardless of what the Act block printed.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog, _provider);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog))
			{
				sOut += _sep;
			}

			// The MxA block is governed by firstSssMOut, still true at this point.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog, _provider);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog))
			{
				sOut += _sep;
			}

			// The Avg block is governed by firstPssSOut.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssAvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssAvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog, _provider);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog))
			{
				sOut += _sep;
			}

			// The MnA block uses firstSssOut, the last of the flags declared at the top of the
			// method.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog, _provider);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog))
			{
				sOut += _sep;
			}

			// The Min block's flag is declared here. Reusing a flag from an earlier block would
			// suppress this block's first value whenever that earlier block had output.
			bool firstOut = true;
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssMinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssMinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog, _provider);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog))
			{
				sOut += _sep;
			}

			// The Std block is last. After it, the number of cells past the label fields equals
			// the number of non-NaN analog fields in the entry.
			bool firstStdOut = true;
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].PssStdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].SssStdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog, _provider);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog))
			{
				sOut += _sep;
			}

			return sOut;
		}
		/// <summary>
		/// Mirrors GetTraceAnalogLine test for test. It checks the same analog values for NaN and
		/// uses the same per-block flags, but writes the noise-flag text of the matching NF field.
		/// Because the branching is identical, each flag lands in the same column as its analog
		/// value and the blank cells coincide. Any change to one method's field order or flags must
		/// be made in the other too.
		/// </summary>
		private String GetTraceAnalogNoiseFlagLine(ISubMeasurementLteTDD spec, ITraceCollectionAccessLte coll, int numberTraces)
		{
			bool firstPssOut = true;
			bool firstSssOut = true;

			bool firstPssMOut = true;
			bool firstSssMOut = true;

			bool firstPssSOut = true;

			// Unlike the analog line, this label carries no unit; only the first field differs.
			String sOut = "AnalogNoiseFlag" + _sep + _sep + _sep;
			// NaN is tested on PssActAnalog, not on PssActAnalogNF, so a flag appears exactly
			// where the analog line printed a value.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxActAnalog))
			{
				sOut += _sep;
			}

			// Rs0 to Rs3 stay in the Act block under firstPssOut, matching the analog line.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0ActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0ActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1ActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1ActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2ActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2ActAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog) && firstPssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3ActAnalogNF);
				firstPssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3ActAnalog))
			{
				sOut += _sep;
			}

			// Max block under firstPssMOut, the same flag assignment as the analog line, which
			// keeps the two lines' cells aligned.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMaxAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MaxAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog) && firstPssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalogNF);
				firstPssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MaxAnalog))
			{
				sOut += _sep;
			}

			// MxA block under firstSssMOut.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMxA_Analog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MxA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog) && firstSssMOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MxA_AnalogNF);
				firstSssMOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MxA_Analog))
			{
				sOut += _sep;
			}

			// Avg block under firstPssSOut.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssAvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssAvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumAvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxAvgAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0AvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1AvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2AvgAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog) && firstPssSOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalogNF);
				firstPssSOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3AvgAnalog))
			{
				sOut += _sep;
			}

			// MnA block under firstSssOut.
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMnA_Analog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MnA_Analog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog) && firstSssOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MnA_AnalogNF);
				firstSssOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MnA_Analog))
			{
				sOut += _sep;
			}

			// Declared mid-method at the same point as in GetTraceAnalogLine, so the Min block
			// starts fresh in both lines.
			bool firstOut = true;
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssMinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssMinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumMinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumMinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxMinAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0MinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0MinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1MinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1MinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2MinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2MinAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog) && firstOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3MinAnalogNF);
				firstOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3MinAnalog))
			{
				sOut += _sep;
			}

			// The Std block closes the line. The result has as many cells after the label fields
			// as the analog line.
			bool firstStdOut = true;
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].PssStdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].PssStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].SssStdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].SssStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsAvgStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsSumStdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsSumStdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].RsMaxStdAnalog))
			{
				sOut += _sep;
			}

			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs0StdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs0StdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs1StdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs1StdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs2StdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs2StdAnalog))
			{
				sOut += _sep;
			}
			if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog) && firstStdOut != false)
			{
				sOut = sOut + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.TraceCollectionTable[numberTraces].Rs3StdAnalogNF);
				firstStdOut = false;
			}
			else if (!Single.IsNaN(coll.TraceCollectionTable[numberTraces].Rs3StdAnalog))
			{
				sOut += _sep;
			}

			return sOut;
		}
		private String GetNumberTraceValuesLine(ITraceCollectionLte coll, int numberTraces)
		{
			// Writes each trace's value count in its column, or 0 for every trace when
			// GetMaxNumberTraceValues returns 0. That happens with no values, after an exception
			// inside it, and when the longest trace has one value and CellId[0] is 0. Two
			// one-value traces with CellId[0] = 0 thus give ';0;0' instead of ';1;1', matching the
			// row loop, which then writes no rows.
			String sOut = "Number Values" + _sep + _sep + _sep;

			if (GetMaxNumberTraceValues(coll) != 0)
			{
				for (int i = 0; i < numberTraces; i++)
				{
					// coll[i].Count is that trace's own length, which can be below the maximum.
					// Shorter traces show blank cells in the later value rows.
					sOut = sOut + _sep + coll[i].Count;
				}
			}
			else
			{
				for (int i = 0; i < numberTraces; i++)
				{
					sOut = sOut + _sep + "0";
				}
			}
			
			return sOut;
		}
		private String GetTabHeaderLine(ISubMeasurementLteTDD sub, int numberTraces)
		{
			// The leading separator leaves the first field empty, so the CellID, antenna and
			// selected titles sit above the three empty fields of the heading lines. Each trace
			// adds a 'Value' title with the same unit text as the analog and total labels; two
			// traces give ';CellID ;Number of Antennas;Selected;Value <unit>;Value <unit>'. The
			// space after 'CellID' is part of the output.
			string unit = CsvDbImportExportValueConverter.AddUnitString(sub.SetupLte.MeasurementUnit);
			string strOut = String.Empty;

			int i;
			strOut = strOut + _sep + "CellID " + _sep + "Number of Antennas" + _sep + "Selected";
			for (i = 0; i < numberTraces; i++)
			{
				// Every trace column gets the setup's single unit; no per-trace unit is consulted.
				strOut = strOut + _sep + "Value " + unit;
			}
			return strOut;
		}
		private String GetTabTraceValueLine(ISubMeasurementLteTDD lte, int numberTraces, int traceValIndex)
		{
			// Builds one table row for value index traceValIndex: an empty first field, the cell
			// id, antenna count and selected flag at that index, then one cell per trace. With two
			// traces of lengths 3 and 1, row 2 holds trace 0's value at index 2 and an empty cell
			// for trace 1.
			String strOut = String.Empty;
			// This reads TraceCollectionLte, whereas the number of rows came from the collection
			// read through TraceCollection. CellId, NoOfAntennas and IsSelected are indexed by
			// row, not by trace.
			ITraceCollectionLte coll = lte.TraceCollectionLte;

			int i;
			strOut = strOut + _sep + coll.CellId[traceValIndex] + _sep + coll.NoOfAntennas[traceValIndex] + _sep + CsvDbImportExportValueConverter.GetYesNoString(coll.IsSelected[traceValIndex]);
			for (i = 0; i < numberTraces; i++)
			{
				// Traces shorter than this row are skipped. The skip writes one separator, as a
				// value does, so later values in the same row stay in their columns.
				if (traceValIndex >= coll[i].Count)
				{
					strOut = strOut + _sep;
					continue;
				}
				// coll[i][traceValIndex] is value number traceValIndex of trace i; only its
				// TraceValue is exported, formatted with _provider.
				strOut = strOut + _sep + CsvDbImportExportValueConverter.WriteValue(coll[i][traceValIndex].TraceValue, _provider);
			}
			return strOut;
		}

		private String GetSignals(ISubMeasurementLteTDD lte, int numberTraces)
		{
			// Writes one signal text per trace after 'Signal(s)' and five separators. Each trace
			// appends its text and then a separator, the reverse order of the other per-trace
			// lines, so the line ends with a separator. Two traces give 'Signal(s);;;;;' followed
			// by the converter's text for each signal, each closed by ';'.
			String strOut = String.Empty;

			strOut = "Signal(s)" + _sep + _sep + _sep + _sep + _sep;

			ITraceCollectionLte coll = lte.TraceCollectionLte;
			// The loop bound comes from the count of the other collection property. If this
			// collection is shorter, coll[i] throws and the whole trace export returns false.
			for (int i = 0; i < numberTraces; i++)
			{
				// The signal type is derived from the trace's Tracetype, the same field the
				// result-type line maps to a TraceTypes value.
				SignalTypes sig = SignalTypeAccess.GetSignalType(coll[i].TraceParams.Tracetype);
				strOut = strOut + CsvDbImportExportValueConverter.Signal(sig) + _sep;
			}
			return strOut;
		}
		private String GetSignalsSelected(ISubMeasurementLteTDD lte, int numberTraces)
		{
			String strOut = String.Empty;

			// Uses the same five-separator prefix and value-then-separator order as GetSignals, so
			// each selected cell sits under its signal.
			strOut = "Selected" + _sep + _sep + _sep + _sep + _sep;

			ISignalsSelected isSel = lte.SignalsSelected;
			ITraceCollectionLte coll = lte.TraceCollectionLte;
			for (int i = 0; i < numberTraces; i++)
			{
				SignalTypes sig = SignalTypeAccess.GetSignalType(coll[i].TraceParams.Tracetype);
				// Unknown is handled first and gets an empty cell, so it is never looked up in the
				// selection list.
				if (sig == SignalTypes.Unknown)
				{
					strOut = strOut + _sep;
					continue;
				}
				// IndexOf at or above 0 means the type is present; where it appears in the list
				// does not matter.
				if (isSel.IndexOf(sig) >= 0)
				{
					strOut = strOut + CsvDbImportExportValueConverter.GetYesNoString(true) + _sep;
				}
				else
				{
					strOut = strOut + CsvDbImportExportValueConverter.GetYesNoString(false) + _sep;
				}
			}
			return strOut;
		}

		/// <summary>
		/// Returns the largest value count over all traces of the given collection, or 0 for an
		/// empty collection. The special case returns 0 when that largest count is exactly 1 and
		/// CellId[0] is 0: counts 1 and 1 with CellId[0] = 0 give 0, while counts 1 and 2 give 2
		/// whatever CellId[0] holds. Any exception returns 0 instead of propagating, so this helper
		/// never fails the export.
		/// </summary>
		private int GetMaxNumberTraceValues(ITraceCollectionLte coll)
		{
			try
			{
				// Starting from 0 means an empty collection skips the loop and returns 0 without
				// reading CellId.
				int max = 0;
				int numberTraces = coll.Count;
				int numberTraceValues = 0;
				for (int i = 0; i < numberTraces; i++)
				{
					numberTraceValues = coll[i].Count;
					if (numberTraceValues > max)
						max = numberTraceValues;
				}

				// The && short-circuits, so CellId is read only when max is 1, and an empty CellId
				// at that point lands in the catch and returns 0.
				if ((max == 1) && (coll.CellId[0] == 0))
					return 0;
				return max;
			}
			catch
			{
				return 0;
			}
		}
	}
}
