/*
 * Turns a spectrum sub-measurement into three blocks of CSV text: the mode's setup lines, the
 * trace collection's parameter lines, and the trace table. The exporter calls the three methods in
 * that order and joins their output into one dataset section. Each method first checks that the
 * sub-measurement is a spectrum one, then builds "id, separator, value" lines in a StringBuilder
 * and reports success through its return value. Any exception turns into false, with output left
 * empty. Setup and table numbers go through writeValue with the provider given at construction,
 * while counters and times are appended by plain string concatenation.
 */
using System;
using System.Text;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// Writes the spectrum part of a CSV database export: setup lines, common trace lines and a
    /// table of one line per frequency (Fmin + i * df) with one level column per trace.
    /// </summary>
    internal class CsvDbExportSpectrumStrategy : ICsvDbModeSpecificExporterStrategy
    {
        /// <summary>
        /// Placed between the name and the value of a line, and between the columns of the trace
        /// table.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Used only by writeValue, so it affects the floating-point values but not the values
        /// appended by concatenation.
        /// </summary>
        private readonly IFormatProvider _provider;

        internal CsvDbExportSpectrumStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }

        #region ICsvDbModeSpecificExporterStrategy Members

        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            // The out parameter must be set before anything can throw; s is copied to output only
            // after the last line, so a false return always leaves it empty.
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                // A sub-measurement of another mode returns false, and the exporter then writes
                // nothing for that dataset.
                var spectrum = sub as ISubMeasurementSpectrum;
                if (spectrum == null)
                    return false;

                var setup = spectrum.SetupSpectrum;
                s.Append(CsvDbImportExportValueConverter.IdSubFmin + _sep + writeValue(setup.Fmin) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubFmax + _sep + writeValue(setup.Fmax) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubRbw + _sep + writeValue(setup.Rbw) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubVbwMode + _sep + CsvDbImportExportValueConverter.GetVbwModeString(setup.VbwMode) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubVbw + _sep + writeValue(setup.Vbw) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubAverageMethod + _sep + CsvDbImportExportValueConverter.GetAverageMethodString(setup.AveragingMethod.AvgMethod) + "\r\n");
                // TimeAvg and the sample count are appended without the provider, so they use
                // their own default ToString.
                s.Append(CsvDbImportExportValueConverter.IdSubTimeAvg + _sep + setup.AveragingMethod.TimeAvg + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubNavg + _sep + setup.AveragingMethod.NoOfSamplesForAverage + "\r\n");
                // The unit is appended to the id, so the name column of this line carries the
                // unit, not the value column.
                s.Append(CsvDbImportExportValueConverter.IdSubYref + CsvDbImportExportValueConverter.AddUnitString(setup.MeasurementUnit) + _sep +
                         writeValue(setup.YData.YRef) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubYRange + _sep + writeValue(setup.YData.YRange) + "\r\n");

                output = s.ToString();
                return true;
            }
            catch
            {
                // A null setup, averaging or YData object throws inside the block and ends here as
                // false.
                return false;
            }
        }

        public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var spectrum = sub as ISubMeasurementSpectrum;
                if (spectrum == null)
                    return false;

                var traceCollectionParams = spectrum.TraceCollectionSpectrum.TraceCollectionParamsSpectrum;
                s.Append(CsvDbImportExportValueConverter.IdSubSweepCounter + _sep + traceCollectionParams.SweepCounter + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubSweepTime + _sep + traceCollectionParams.SweepTime + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubAvgProgress + _sep + traceCollectionParams.AverageProgress + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubNoSavg + _sep + traceCollectionParams.NumberSpatialAverages + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubDf + _sep + writeValue(traceCollectionParams.DeltaFrequency) + "\r\n");
                // The trace count equals the number of value columns in the table written by
                // GetTraceSpecificCsvOutput.
                s.Append(CsvDbImportExportValueConverter.IdSubNumberUsedTraces + _sep + spectrum.TraceCollectionSpectrum.Count + "\r\n");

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
        /// frequency up to the longest trace; a shorter trace leaves its cell empty.
        /// </summary>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var spectrum = sub as ISubMeasurementSpectrum;
                if (spectrum == null)
                    return false;

                var coll = spectrum.TraceCollectionSpectrum;
                // Each of the three lines starts with its label, and every trace adds one column,
                // so column j + 1 belongs to trace j in all lines.
                var typeLine = CsvDbImportExportValueConverter.IdSubTraceTyp;
                var overdrivenLine = CsvDbImportExportValueConverter.IdSubTraceOverdriven;
                var headerLine = "Frequency [Hz]";
                // The row count is the longest trace, so no value is dropped; with no traces only
                // the three label lines are written and the table has no rows.
                var maxNumberValues = 0;
                for (int j = 0; j < coll.Count; j++)
                {
                    typeLine += _sep + CsvDbImportExportValueConverter.GetTraceTypString(coll[j].TraceParams.Tracetype);
                    overdrivenLine += _sep + CsvDbImportExportValueConverter.GetYesNoString(coll[j].TraceParams.Overdriven);
                    // Every column gets the same unit, taken from the setup and not from the
                    // trace.
                    headerLine += _sep + "Value " + CsvDbImportExportValueConverter.AddUnitString(spectrum.SetupSpectrum.MeasurementUnit);
                    maxNumberValues = Math.Max(maxNumberValues, coll[j].Count);
                }
                s.Append(typeLine + "\r\n");
                s.Append(overdrivenLine + "\r\n");
                s.Append(headerLine + "\r\n");

                var fmin = spectrum.SetupSpectrum.Fmin;
                // Frequencies are not stored per value but derived from Fmin and this step.
                var df = coll.TraceCollectionParamsSpectrum.DeltaFrequency;
                for (int i = 0; i < maxNumberValues; i++)
                {
                    // Row i is at fmin + i * df; for example, with Fmin 100e6 and df 1e5, row 3 is
                    // 100.3e6.
                    var line = writeValue(fmin + i * df);
                    for (int j = 0; j < coll.Count; j++)
                    {
                        // A trace with fewer values than row i gets an empty cell, which keeps the
                        // column count equal on every line.
                        line += _sep + (i < coll[j].Count ? writeValue(coll[j][i].TraceValue) : string.Empty);
                    }
                    s.Append(line + "\r\n");
                }

                output = s.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// A value in the round-trip format, so that an import reads back the same value
        /// </summary>
        private string writeValue(double aValue)
        {
            return aValue.ToString("R", _provider);
        }

        /// <summary>
        /// "R" on a float gives the shortest text that parses back to the same float, not the
        /// longer digits of the value widened to double.
        /// </summary>
        private string writeValue(float aValue)
        {
            return aValue.ToString("R", _provider);
        }
    }
}
