/*
 * Writes the level-recorder part of a CSV database export as text blocks. There are three blocks:
 * setup parameters, common trace parameters and a per-trace value table. Each public method takes
 * a sub-measurement and returns false when it is not a level-recorder one or when building the
 * text throws. In either case the output is left empty. Values go through
 * CsvDbImportExportValueConverter with the configured format provider. Every line ends in "\r\n"
 * and uses the separator given at construction.
 */
using System;
using System.Text;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    internal class CsvDbExportLevelRecorderStrategy : ICsvDbModeSpecificExporterStrategy
    {
        /// <summary>
        /// Column separator put between every field.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Culture used by WriteValue to format numeric values.
        /// </summary>
        private readonly IFormatProvider _provider;

        internal CsvDbExportLevelRecorderStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }

        #region ICsvDbModeSpecificExporterStrategy Members

        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                // A non-level-recorder sub-measurement yields false rather than an exception, so
                // callers can try each mode strategy in turn.
                var umts = sub as ISubMeasurementLevelRecorder;
                if (umts == null)
                    return false;

                // Each line is a label column followed by a value column.
                s.Append("Fcent [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(umts.SetupLevelRecorder.Fcent,_provider) + "\r\n");
                s.Append("RBW [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(umts.SetupLevelRecorder.Rbw,_provider) + "\r\n");
                s.Append("VBW" + _sep + CsvDbImportExportValueConverter.GetVbwModeString(umts.SetupLevelRecorder.VbwMode) + "\r\n");
                s.Append("VBW [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(umts.SetupLevelRecorder.Vbw,_provider) + "\r\n");
                s.Append("RMSavgTime [s]" + _sep + CsvDbImportExportValueConverter.WriteValue(umts.SetupLevelRecorder.RmsAvgTime,_provider) + "\r\n");
                // The ratio is concatenated directly rather than passed through WriteValue with
                // _provider.
                s.Append("kNoiseCapFactor [dB]" + _sep + umts.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionRatio + "\r\n");
                s.Append("Noise Cap" + _sep + CsvDbImportExportValueConverter.GetNoiseCapString(umts.SetupLevelRecorder.NoiseSuppression.NoiseSuppressionOn) + "\r\n");
                // The unit is part of the label, so the label reflects the configured measurement
                // unit.
                s.Append("Yref " + CsvDbImportExportValueConverter.AddUnitString(umts.SetupLevelRecorder.MeasurementUnit) + _sep +
                                         CsvDbImportExportValueConverter.WriteValue(umts.SetupLevelRecorder.YData.YRef,_provider) + "\r\n");
                s.Append("YRange [dB]" + _sep + CsvDbImportExportValueConverter.WriteValue(umts.SetupLevelRecorder.YData.YRange,_provider) + "\r\n");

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
                var umts = sub as ISubMeasurementLevelRecorder;
                if (umts == null)
                    return false;

                s.Append("Sweep Counter" + _sep + sub.TraceCollection.TraceCollectionParams.SweepCounter + "\r\n");
                s.Append("Avg Progress [%]" + _sep + sub.TraceCollection.TraceCollectionParams.AverageProgress + "\r\n");
                // Sweep counter and average progress come from the generic collection parameters,
                // while the spatial-average count needs the level-recorder collection.
                s.Append("No Savg" + _sep + umts.TraceCollectionLevelRecorder.TraceCollectionParamsLevelRecorder.NumberSpatialAverages + "\r\n");
                s.Append("Number Used Result Types" + _sep + umts.TraceCollectionLevelRecorder.Count + "\r\n");

                output = s.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
            output = string.Empty;
            var s = new StringBuilder();

            try
            {
                var bts = sub as ISubMeasurementLevelRecorder;
                if (bts == null)
                    return false;

                // A level-recorder sub-measurement whose collection is not a level-recorder
                // collection also yields false.
                var coll = bts.TraceCollection as ITraceCollectionLevelRecorder;
                if (coll == null)
                    return false;

                // Block layout: a result-type line, an overdriven line, a column header line, then
                // one line per sample index up to the longest trace.
                var num = coll.Count;
                // line 1: trace types
                s.Append(GetTraceTypeLine(coll, num) + "\r\n");
                // line 2: overdriven
                s.Append(GetTraceOverdrivenLine(coll, num) + "\r\n");
                // line 3: header
                s.Append(GetTabHeaderLine(bts, num) + "\r\n");
                // data
                int maxNumberSamples = GetMaxNumberTraceValues(coll);
                // Shorter traces are padded by GetTabTraceValueLine, so every trace gets a row for
                // each index.
                for (int i = 0; i < maxNumberSamples; i++)
                {
                    s.Append(GetTabTraceValueLine(bts, num, i) + "\r\n");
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
        /// Builds the label, then one type per trace followed by an empty column. With separator
        /// ";" and two traces this gives "Result Type(s);T0;;T1;;". T0 and T1 then sit above the
        /// two "Value" columns of the header line.
        /// </summary>
        private string GetTraceTypeLine(ITraceCollectionLevelRecorder coll, int numberTraces)
        {
            var retVal = "Result Type(s)";

            for (int i = 0; i < numberTraces; i++)
            {
                // The extra separator before the first trace skips the empty first column that the
                // header and value lines start with; with zero traces the line is only the label.
                if (i == 0)
                {
                    retVal += _sep;
                }
                retVal += CsvDbImportExportValueConverter.GetTraceTypString(coll[i].TraceParams.Tracetype) + _sep + _sep;
            }

            return retVal;
        }


        /// <summary>
        /// Same column layout as the type line, with a yes/no string per trace for its overdriven
        /// flag.
        /// </summary>
        private string GetTraceOverdrivenLine(ITraceCollectionLevelRecorder coll, int numberTraces)
        {
            var retVal = "Overdriven";

            for (int i = 0; i < numberTraces; i++)
            {
                if (i == 0)
                {
                    retVal += _sep;
                }
                retVal += CsvDbImportExportValueConverter.GetYesNoString(coll[i].TraceParams.Overdriven) + _sep + _sep;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the longest trace length, or 0 when the collection is empty, in which case no
        /// value lines are written.
        /// </summary>
        private int GetMaxNumberTraceValues(ITraceCollectionLevelRecorder coll)
        {
            var maxNumberSamples = 0;

            var numberTraces = coll.Count;
            for (int j = 0; j < numberTraces; j++)
            {
                var length = coll[j].Count;
                if (length > maxNumberSamples)
                {
                    maxNumberSamples = length;
                }
            }

            return maxNumberSamples;
        }

        /// <summary>
        /// Each row starts with an empty first column, then a value and a noise flag for each
        /// trace. A trace with no sample at this index contributes two separators with empty
        /// columns.
        /// </summary>
        private string GetTabTraceValueLine(ISubMeasurementLevelRecorder umts, int numberTraces, int traceValIndex)
        {
            var retVal = string.Empty;
            var traceCollection = umts.TraceCollectionLevelRecorder;

            for (int j = 0; j < numberTraces; j++)
            {
                if (traceValIndex >= traceCollection[j].Count)
                {
                    retVal = retVal + _sep + _sep;
                }
                else
                {
                    // Reading NoiseFlag requires the value to be cast to ITraceValueLevelRecorder;
                    // a value of another type throws, and the caller's catch turns this into
                    // false.
                    retVal = retVal
                             + _sep + CsvDbImportExportValueConverter.WriteValue(traceCollection[j][traceValIndex].TraceValue,_provider)
                             + _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(((ITraceValueLevelRecorder)traceCollection[j][traceValIndex]).NoiseFlag);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Produces two columns per trace after an empty first column, for example ";Value
        /// [dBm];NoiseFlag;Value [dBm];NoiseFlag" for two traces, using whatever unit string the
        /// converter returns.
        /// </summary>
        private string GetTabHeaderLine(ISubMeasurementLevelRecorder sub, int numberTraces)
        {
            string retVal;
            var unit = "[" + CsvDbImportExportValueConverter.GetUnitString(sub.SetupLevelRecorder.MeasurementUnit) + "]";

            retVal = string.Empty;

            for (int j = 0; j < numberTraces; j++)
            {
                retVal = retVal + _sep + "Value " + unit + _sep + "NoiseFlag";
            }

            return retVal;
        }

    }

}
