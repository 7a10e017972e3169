/*
 * Turns a UMTS sub-measurement into the three blocks of a dataset section: setup lines, trace
 * collection parameter lines, and a per-code table. Each method checks that the sub-measurement is
 * a UMTS one, builds separator-joined lines ending in "\r\n", and returns false, with output left
 * empty, on a wrong type or any exception. Values with decimals go through
 * CsvDbImportExportValueConverter.WriteValue with the provider from the constructor. Rows of the
 * table follow the collection's code list rather than a computed frequency, and the selection
 * flags sit beside the codes in the same row.
 */
using System;
using System.Text;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// Writes the UMTS part of a CSV database export: setup lines, common trace lines, per trace
    /// its total and analog values, and a table of one line per code (code, selected, one level
    /// column per trace).
    /// </summary>
    internal class CsvDbExportUmtsStrategy : ICsvDbModeSpecificExporterStrategy
    {
        /// <summary>
        /// Separator between the name and value columns and between the table columns.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Passed to every WriteValue call, so it decides the decimal separator of the written
        /// numbers.
        /// </summary>
        private readonly IFormatProvider _provider;

        internal CsvDbExportUmtsStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }

        #region ICsvDbModeSpecificExporterStrategy Members

        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            // Stays empty on every false return, because s is copied to output only after the last
            // line.
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                // A non-UMTS sub-measurement yields false, and the exporter then drops the whole
                // dataset.
                var umts = sub as ISubMeasurementUmts;
                if (umts == null)
                    return false;

                var setup = umts.SetupUmts;
                s.Append(CsvDbImportExportValueConverter.IdSubFcent + _sep + CsvDbImportExportValueConverter.WriteValue(setup.Fcent, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubAverageMethod + _sep + CsvDbImportExportValueConverter.GetAverageMethodString(setup.AveragingMethod.AvgMethod) + "\r\n");
                // TimeAvg, the sample count and the noise suppression ratio are appended by
                // concatenation, without the provider.
                s.Append(CsvDbImportExportValueConverter.IdSubTimeAvg + _sep + setup.AveragingMethod.TimeAvg + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubNavg + _sep + setup.AveragingMethod.NoOfSamplesForAverage + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubKNoiseCapFact + _sep + setup.NoiseSuppression.NoiseSuppressionRatio + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubNoiseCap + _sep + CsvDbImportExportValueConverter.GetNoiseCapString(setup.NoiseSuppression.NoiseSuppressionOn) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubPwrCorrFactor + _sep + CsvDbImportExportValueConverter.WriteValue(setup.PowerCorrection.CorrectionFactor, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubPwrCorrMode + _sep + CsvDbImportExportValueConverter.GetCorrectionModeString(setup.PowerCorrection.isCorrectionOn) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubDisplay + _sep + CsvDbImportExportValueConverter.GetDisplayString(setup.DisplayType) + "\r\n");
                // The unit is appended to the id, so it ends up in the name column of this line.
                s.Append(CsvDbImportExportValueConverter.IdSubYref + CsvDbImportExportValueConverter.AddUnitString(setup.MeasurementUnit) + _sep +
                         CsvDbImportExportValueConverter.WriteValue(setup.YData.YRef, _provider) + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubYRange + _sep + CsvDbImportExportValueConverter.WriteValue(setup.YData.YRange, _provider) + "\r\n");

                output = s.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var umts = sub as ISubMeasurementUmts;
                if (umts == null)
                    return false;

                var traceCollectionParams = umts.TraceCollectionUmts.TraceCollectionParamsUmts;
                s.Append(CsvDbImportExportValueConverter.IdSubSweepCounter + _sep + traceCollectionParams.SweepCounter + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubSweepTime + _sep + traceCollectionParams.SweepTime + "\r\n");
                s.Append(CsvDbImportExportValueConverter.IdSubAvgProgress + _sep + traceCollectionParams.AverageProgress + "\r\n");
                // Unlike the spectrum block there is no frequency step line, because the table
                // rows are labelled by code.
                s.Append(CsvDbImportExportValueConverter.IdSubNumberUsedTraces + _sep + umts.TraceCollectionUmts.Count + "\r\n");

                output = s.ToString();
                return true;
            }
            catch
            {
                // A null trace collection or parameter object throws inside the block and ends
                // here as false.
                return false;
            }
        }

        /// <summary>
        /// Output layout: trace type line, overdriven line, total value line, analog value and
        /// analog noise flag lines, column header line, then one line per code.
        /// </summary>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var umts = sub as ISubMeasurementUmts;
                if (umts == null)
                    return false;

                var coll = umts.TraceCollectionUmts;
                var unit = CsvDbImportExportValueConverter.AddUnitString(umts.SetupUmts.MeasurementUnit);
                // These labels already end with a separator, and each trace adds separator plus
                // value, so values start in the third column. With two traces the type line is
                // "<id>;;A;B" under a header "Code;Selected;Value;Value", which keeps the values
                // under the Value headers.
                var typeLine = CsvDbImportExportValueConverter.IdSubTraceTyp + _sep;
                var overdrivenLine = CsvDbImportExportValueConverter.IdSubTraceOverdriven + _sep;
                var totalLine = CsvDbImportExportValueConverter.IdSubTotalValue + unit + _sep;
                var analogLine = CsvDbImportExportValueConverter.IdSubTraceAnalog + unit + _sep;
                var analogNoiseFlagLine = CsvDbImportExportValueConverter.IdSubTraceAnalogNoiseFlag + _sep;
                var headerLine = "Code" + _sep + CsvDbImportExportValueConverter.IdSelected;
                for (int j = 0; j < coll.Count; j++)
                {
                    // A trace that is not an ITraceUmts throws InvalidCastException, which the
                    // catch turns into false.
                    var trace = (ITraceUmts)coll[j];
                    typeLine += _sep + CsvDbImportExportValueConverter.GetTraceTypString(trace.TraceParams.Tracetype);
                    overdrivenLine += _sep + CsvDbImportExportValueConverter.GetYesNoString(trace.TraceParams.Overdriven);
                    // The total and analog values come from each trace's additional values, giving
                    // one value per trace rather than one per code.
                    totalLine += _sep + CsvDbImportExportValueConverter.WriteValue(trace.ValuesUmtsAdditional.TotalValue, _provider);
                    analogLine += _sep + CsvDbImportExportValueConverter.WriteValue(trace.ValuesUmtsAdditional.AnalogValue, _provider);
                    analogNoiseFlagLine += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(trace.ValuesUmtsAdditional.AnalogNF);
                    headerLine += _sep + "Value " + unit;
                }
                s.Append(typeLine + "\r\n");
                s.Append(overdrivenLine + "\r\n");
                s.Append(totalLine + "\r\n");
                s.Append(analogLine + "\r\n");
                s.Append(analogNoiseFlagLine + "\r\n");
                s.Append(headerLine + "\r\n");

                // The row count is the number of codes, not the trace lengths, so values beyond
                // the last code are not written.
                for (int i = 0; i < coll.Codes.Count; i++)
                {
                    // If IsSelected is shorter than Codes, the missing flags are written as "no"
                    // instead of throwing.
                    var line = coll.Codes[i] + _sep + CsvDbImportExportValueConverter.GetYesNoString(i < coll.IsSelected.Count && coll.IsSelected[i]);
                    for (int j = 0; j < coll.Count; j++)
                    {
                        // A trace shorter than the code list gets an empty cell, which keeps every
                        // row at the same column count.
                        line += _sep + (i < coll[j].Count ? CsvDbImportExportValueConverter.WriteValue(coll[j][i].TraceValue, _provider) : string.Empty);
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
    }
}
