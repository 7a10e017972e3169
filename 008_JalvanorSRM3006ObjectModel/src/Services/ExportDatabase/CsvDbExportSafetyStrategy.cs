/*
 * Builds the safety-mode CSV text for one sub-measurement as three separate blocks: setup
 * parameters, common trace parameters, and a per-trace table. Every public method first casts the
 * sub-measurement to ISubMeasurementSafety. Each returns false when that cast fails or when any
 * exception is thrown while building. Output is assigned only after the whole block has been
 * built, so on failure it stays empty. Every line ends in "\r\n". The trace block lays its rows
 * out in a fixed column grid. Column 0 holds the row label and columns 1 to 4 hold the
 * frequency/service info. Each trace then takes two columns, value and noise flag. Header-style
 * rows put their entry in the trace's value column.
 */
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;
using Jalvanor.SRM3006.ObjectModel.Utilities.Units;
using System;
using System.Collections.Generic;
using System.Text;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// Holds no state besides the separator and format provider, so one instance can serve any
    /// number of sub-measurements.
    /// </summary>
    internal class CsvDbExportSafetyStrategy : ICsvDbModeSpecificExporterStrategy
    {
        #region private fields
        /// <summary>
        /// Written between every field and on both sides of each per-trace entry. The column
        /// arithmetic below counts one separator string per column boundary, whatever its length.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Used only where values pass through WriteValue. Fields appended by plain string
        /// concatenation are formatted with the current culture instead.
        /// </summary>
        private readonly IFormatProvider _provider;
        #endregion private fields

        internal CsvDbExportSafetyStrategy(string seperator, IFormatProvider provider)
        {
            _sep = seperator;
            _provider = provider;
        }

        /// <summary>
        /// Emits one "label&lt;sep&gt;value" line per safety setup setting. It returns false for a
        /// non-safety sub-measurement, leaving output empty.
        /// </summary>
        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub, out string output)
        {
            output = string.Empty;
            var sw = new StringBuilder();
            try
            {
                var subSaf = sub as ISubMeasurementSafety;
                if (null == subSaf)
                {
                    return false;
                }
                // The yes/no is inverted: "IgnoringGaps" is written as yes exactly when the
                // collection's others value is not valid.
                sw.Append("IgnoringGaps" + _sep + CsvDbImportExportValueConverter.GetYesNoString(!subSaf.TraceCollectionSafety.IsOthersValueValid) + "\r\n");
                sw.Append("RBW Mode" + _sep + CsvDbImportExportValueConverter.GetRbwModeString(subSaf.SetupSafety.RbwMode) + "\r\n");

                sw.Append("RBW [Hz]" + _sep + CsvDbImportExportValueConverter.WriteValue(subSaf.SetupSafety.Rbw, _provider) + "\r\n");
                sw.Append("Avg.Method" + _sep + CsvDbImportExportValueConverter.GetAverageMethodString(subSaf.SetupSafety.AveragingMethod.AvgMethod) + "\r\n");
                // TimeAvg, Navg and the noise suppression ratio are concatenated directly rather
                // than through WriteValue. Their text therefore follows the current culture, not
                // _provider.
                sw.Append("Time Avg. [s]" + _sep + subSaf.SetupSafety.AveragingMethod.TimeAvg + "\r\n");
                sw.Append("Navg" + _sep + subSaf.SetupSafety.AveragingMethod.NoOfSamplesForAverage + "\r\n");
                sw.Append("kNoiseCapFactor [dB]" + _sep + subSaf.SetupSafety.NoiseSuppression.NoiseSuppressionRatio + "\r\n");
                sw.Append("Noise Cap" + _sep + CsvDbImportExportValueConverter.GetNoiseCapString(subSaf.SetupSafety.NoiseSuppression.NoiseSuppressionOn) + "\r\n");
                // The unit string is part of the label itself, so the Yref label changes with the
                // measurement unit.
                sw.Append("Yref " + CsvDbImportExportValueConverter.AddUnitString(subSaf.SetupSafety.MeasurementUnit) + _sep + CsvDbImportExportValueConverter.WriteValue(subSaf.SetupSafety.YData.YRef, _provider) + "\r\n");
                sw.Append("YRange [dB]" + _sep + CsvDbImportExportValueConverter.WriteValue(subSaf.SetupSafety.YData.YRange, _provider) + "\r\n");
                sw.Append("DispCond" + _sep + CsvDbImportExportValueConverter.GetDisplayConditionString(subSaf.SetupSafety.MeasurementResolution) + "\r\n");
                sw.Append("Display" + _sep + CsvDbImportExportValueConverter.GetDisplayString(subSaf.SetupSafety.DisplayType) + "\r\n");

                output = sw.ToString();

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Emits the sweep and averaging counters of the trace collection, one label/value line
        /// each.
        /// </summary>
        public bool GetTraceCommonCsvOutput(ISubMeasurement sub, out string output)
        {
            output = string.Empty;
            var sw = new StringBuilder();
            try
            {
                var subSaf = sub as ISubMeasurementSafety;
                if (null == subSaf)
                {
                    return false;
                }
                sw.Append("Sweep Counter" + _sep + subSaf.TraceCollection.TraceCollectionParams.SweepCounter + "\r\n");
                sw.Append("Sweep Time [ms]" + _sep + subSaf.TraceCollection.TraceCollectionParams.SweepTime + "\r\n");
                sw.Append("Avg Progress [%]" + _sep + subSaf.TraceCollection.TraceCollectionParams.AverageProgress + "\r\n");
                sw.Append("No Savg" + _sep + subSaf.TraceCollectionSafety.TraceCollectionParamsSafety.NumberSpatialAverages + "\r\n");
                // This is the number of traces (result types) in the safety collection. It is the
                // same count that sets the number of trace columns in GetTraceSpecificCsvOutput.
                sw.Append("Number Used Result Types" + _sep + subSaf.TraceCollectionSafety.Count + "\r\n");
                output = sw.ToString();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The TraceCollectionAccess parameter is not read; all data comes from the
        /// sub-measurement's own collection.
        /// </summary>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub, ITraceCollectionAccess TraceCollectionAccess, out string output)
        {
            output = string.Empty;
            var sw = new StringBuilder();
            try
            {
                var subSaf = sub as ISubMeasurementSafety;
                if (null == subSaf)
                {
                    return false;
                }
                // An explicit cast: if the collection is not a safety collection, it throws and
                // the catch returns false.
                var coll = (ITraceCollectionSafety)subSaf.TraceCollection;
                var numberTraces = coll.Count;
                // The row order here fixes the file layout. The seven summary rows come first,
                // then the table header, then one row per value index.
                sw.Append(GetTraceTypeLine(coll, numberTraces) + "\r\n");
                sw.Append(GetTraceOverdrivenLine(coll, numberTraces) + "\r\n");
                sw.Append(GetTraceTotalValueLine(coll, numberTraces, subSaf) + "\r\n");
                sw.Append(GetTraceTotalNoiseFlagLine(coll, numberTraces) + "\r\n");
                sw.Append(GetTraceOthersValueLine(coll, numberTraces, sub) + "\r\n");
                sw.Append(GetTraceOthersNoiseFlagLine(coll, numberTraces) + "\r\n");
                sw.Append(GetNumberTraceValuesLine(coll, numberTraces) + "\r\n");
                sw.Append(GetTabHeaderLine(subSaf, numberTraces) + "\r\n");
                // The row count is the longest trace's regular value count, so shorter traces are
                // padded with empty cells in the later rows.
                var maxNumberTraceValues = GetMaxNumberTraceValues(coll);
                for (var i = 0; i < maxNumberTraceValues; i++)
                {
                    sw.Append(GetTabTraceValueLine(subSaf, numberTraces, i) + "\r\n");
                }
                output = sw.ToString();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds a summary row by appending four empty columns after the label, then
        /// "&lt;sep&gt;type&lt;sep&gt;" per trace. With ";" and two traces this gives "Result
        /// Type(s);;;;;T1;;T2;". T1 then lands in column 5 and T2 in column 7, matching the two
        /// Value headers of GetTabHeaderLine.
        /// </summary>
        private string GetTraceTypeLine(ITraceCollectionSafety coll, int numberTraces)
        {
            var line = "Result Type(s)";
            for (var i = 0; i < numberTraces; i++)
            {
                if (0 == i)
                {
                    line += DummySeparators();
                }
                line += _sep + CsvDbImportExportValueConverter.GetTraceTypString(coll[i].TraceParams.Tracetype) + _sep;
            }
            return line;
        }

        /// <summary>
        /// These are the four empty cells that line up under the Fmin, Fmax, RBW and ServiceName
        /// columns of the table header.
        /// </summary>
        private string DummySeparators()
        {
            return _sep + _sep + _sep + _sep;
        }

        private string GetTraceOverdrivenLine(ITraceCollectionSafety coll, int numberTraces)
        {
            var line = "Overdriven";
            for (var i = 0; i < numberTraces; i++)
            {
                if (0 == i)
                {
                    line += DummySeparators();
                }
                line += _sep + CsvDbImportExportValueConverter.GetYesNoString(coll[i].TraceParams.Overdriven) + _sep;
            }
            return line;
        }
        /// <summary>
        /// Reads each trace's last entry as the total. The unit comes from the safety setup.
        /// </summary>
        private string GetTraceTotalValueLine(ITraceCollectionSafety coll, int numberTraces, ISubMeasurementSafety sub)
        {
            var line = "Total Value " + CsvDbImportExportValueConverter.AddUnitString(sub.SetupSafety.MeasurementUnit);
            for (var i = 0; i < numberTraces; i++)
            {
                // last value contains total value
                var index = coll[i].Count - 1;
                if (0 == i)
                {
                    line += DummySeparators();
                }
                line += _sep + CsvDbImportExportValueConverter.WriteValue(coll[i][index].TraceValue, _provider) + _sep;
            }
            return line;
        }
        private string GetTraceTotalNoiseFlagLine(ITraceCollectionSafety coll, int numberTraces)
        {
            string line = "";
            line = "Total Noise Flag";
            for (var i = 0; i < numberTraces; i++)
            {
                // last value contains total value
                var index = coll[i].Count - 1;
                if (0 == i)
                {
                    line += DummySeparators();
                }
                // The entry is cast to ITraceValueSafety to reach NoiseFlag. A non-safety entry
                // would throw, and GetTraceSpecificCsvOutput would return false.
                line += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(((ITraceValueSafety)coll[i][index]).NoiseFlag) + _sep;
            }
            return line;
        }

        /// <summary>
        /// On the first call, when the collection has no sticky others list, one zero-valued entry
        /// with the default noise flag is created per trace. That list is stored on the shared
        /// collection. This mutates the collection, and whichever of the two "Others" rows runs
        /// first creates it.
        /// </summary>
        private string GetTraceOthersValueLine(ITraceCollectionSafety coll, int numberTraces, ISubMeasurement sub)
        {
            var line = "Others Value " + (CsvDbImportExportValueConverter.AddUnitString(sub.SetupCommon.MeasurementUnit));
            IList<ITraceValueSafety> othersSticky = new List<ITraceValueSafety>();
            if (null == coll.OthersValuesSticky)
            {
                for (var i = 0; i < numberTraces; i++)
                {
                    othersSticky.Add(new TraceValueSafety(0f, default(NoiseFlag)));
                }
                coll.OthersValuesSticky = othersSticky;
            }
            for (var i = 0; i < numberTraces; i++)
            {
                // last but one value contains others value
                var index = coll[i].Count - 2;
                if (0 == i)
                {
                    line += DummySeparators();
                }
                // A valid others value is read from the second-to-last entry. Otherwise the sticky
                // list stored on the collection, indexed by trace, supplies it.
                if (coll.IsOthersValueValid)
                {
                    line += _sep + CsvDbImportExportValueConverter.WriteValue(((ITraceValueSafety)coll[i][index]).TraceValue, _provider) + _sep;
                }
                else
                {
                    line += _sep + CsvDbImportExportValueConverter.WriteValue(coll.OthersValuesSticky[i].TraceValue, _provider) + _sep;
                }
            }
            return line;
        }

        /// <summary>
        /// Mirrors GetTraceOthersValueLine but writes noise flags. It repeats the same lazy
        /// sticky-list setup, so it does not depend on call order.
        /// </summary>
        private string GetTraceOthersNoiseFlagLine(ITraceCollectionSafety coll, int numberTraces)
        {
            string line = "";
            line = "Others Noise Flag";
            IList<ITraceValueSafety> othersSticky = new List<ITraceValueSafety>();
            if (null == coll.OthersValuesSticky)
            {
                for (var i = 0; i < numberTraces; i++)
                {
                    othersSticky.Add(new TraceValueSafety(0f, default(NoiseFlag)));
                }
                coll.OthersValuesSticky = othersSticky;
            }
            for (var i = 0; i < numberTraces; i++)
            {
                // last but one value contains others value
                var index = coll[i].Count - 2;
                if (0 == i)
                {
                    line += DummySeparators();
                }
                if (coll.IsOthersValueValid)
                {
                    line += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(((ITraceValueSafety)coll[i][index]).NoiseFlag) + _sep;
                }
                else
                {
                    line += _sep + CsvDbImportExportValueConverter.GetNoiseFlagString(coll.OthersValuesSticky[i].NoiseFlag) + _sep;
                }
            }
            return line;
        }

        /// <summary>
        /// Regular values exclude the trailing entries. That means count minus 2 when the others
        /// value is valid (others plus total), else count minus 1 (total only). For example, a
        /// 12-entry trace prints 10 or 11.
        /// </summary>
        private string GetNumberTraceValuesLine(ITraceCollectionSafety coll, int numberTraces)
        {
            string line = "";
            line = "Number Values";
            for (var i = 0; i < numberTraces; i++)
            {
                if (0 == i)
                {
                    line += DummySeparators();
                }
                if (coll.IsOthersValueValid)
                {
                    line += _sep + (coll[i].Count - 2) + _sep;
                }
                else
                {
                    line += _sep + (coll[i].Count - 1) + _sep;
                }
            }
            return line;
        }

        /// <summary>
        /// The header starts with an empty label column. The first trace adds the four
        /// frequency/service headers, and every trace adds "Value [unit]" and "NoiseFlag". With ";"
        /// and two traces this yields ";Fmin [Hz];Fmax [Hz];RBW [Hz];ServiceName;Value
        /// [u];NoiseFlag;Value [u];NoiseFlag". Those are columns 0 to 8.
        /// </summary>
        private string GetTabHeaderLine(ISubMeasurementSafety sub, int numberTraces)
        {
            var headerTab = "";
            var unit = "[" + CsvDbImportExportValueConverter.GetUnitString(sub.SetupSafety.MeasurementUnit) + "]";
            var freq = "[" + UnitFlyweightFactory.Instance.GetCombinedSIUnit(CombinedSIUnitKeys.Hertz) + "]";
            headerTab = string.Empty;
            for (var i = 0; i < numberTraces; i++)
            {
                headerTab += _sep;
                if (0 == i)
                {
                    headerTab += "Fmin " + freq + _sep +
                                 "Fmax " + freq + _sep +
                                 "RBW " + freq + _sep +
                                 "ServiceName" + _sep;
                }

                headerTab += "Value " + unit + _sep +
                                    "NoiseFlag";
            }
            return headerTab;
        }

        /// <summary>
        /// Returns the largest regular value count across traces, using the same subtraction as
        /// GetNumberTraceValuesLine. It returns 0 for an empty collection, which produces no table
        /// rows. For example, traces of 12 and 10 entries with a valid others value give 10 and 8,
        /// so the result is 10.
        /// </summary>
        private static int GetMaxNumberTraceValues(ITraceCollectionSafety coll)
        {
            var maxTotalDataPointsExceptOthers = 0;
            var numberTraces = coll.Count;
            for (var i = 0; i < numberTraces; i++)
            {
                int valNumTraces;
                if (coll.IsOthersValueValid)
                {
                    valNumTraces = coll[i].Count - 2;
                }
                else
                {
                    valNumTraces = coll[i].Count - 1;
                }
                if (valNumTraces > maxTotalDataPointsExceptOthers)
                {
                    maxTotalDataPointsExceptOthers = valNumTraces;
                }
            }
            return maxTotalDataPointsExceptOthers;
        }


        /// <summary>
        /// Builds table row traceValIndex with one value/noise-flag pair per trace. A trace with
        /// fewer regular values leaves its cells empty for that row.
        /// </summary>
        private string GetTabTraceValueLine(ISubMeasurementSafety spec, int numberTraces, int traceValIndex)
        {
            var traceAsValuesColl = spec.TraceCollectionSafety;
            var traceValue = string.Empty;
            for (var k = 0; k < numberTraces; k++)
            {
                // The count check leaves out the trailing others and total entries, so a short
                // trace only prints its regular values.
                if (traceValIndex >= traceAsValuesColl[k].Count - (traceAsValuesColl.IsOthersValueValid ? 2 : 1))
                {
                    // The separators keep the columns aligned for a missing trace: the leading
                    // separator and the value columns, plus the four service columns for the first trace.
                    traceValue += _sep + _sep;
                    if (0 == k)
                    {
                        traceValue += DummySeparators();
                    }
                }
                else
                {
                    traceValue += _sep;
                    if (0 == k)
                    {
                        // Service info is taken from ServiceInfoList at the row index and written
                        // only alongside the first trace's value. If the first trace is shorter
                        // than this row, those four cells stay empty even when later traces have
                        // values.
                        traceValue +=
                            CsvDbImportExportValueConverter.WriteValue(traceAsValuesColl.ServiceInfoList[traceValIndex].Fmin, _provider) +
                            _sep +
                            CsvDbImportExportValueConverter.WriteValue(traceAsValuesColl.ServiceInfoList[traceValIndex].Fmax, _provider) +
                            _sep +
                            CsvDbImportExportValueConverter.WriteValue(traceAsValuesColl.ServiceInfoList[traceValIndex].Rbw, _provider) +
                            _sep +
                            traceAsValuesColl.ServiceInfoList[traceValIndex].ServiceName +
                            _sep;
                    }

                    // Each present trace adds "value<sep>flag". A present first trace contributes
                    // six separators, the same as the empty branch above, so later traces stay in
                    // their columns.
                    traceValue += CsvDbImportExportValueConverter.WriteValue(((ITraceValueSafety)traceAsValuesColl[k][traceValIndex]).TraceValue, _provider) +
                               _sep +
                               CsvDbImportExportValueConverter.GetNoiseFlagString(((ITraceValueSafety)traceAsValuesColl[k][traceValIndex]).NoiseFlag);
                }
            }
            return traceValue;
        }

    }
}
