/*
 * Turns one safety-condensed sub-measurement into three CSV text blocks: setup parameters, common
 * trace data with an embedded service-detail table, and a per-trace table of values. Each public
 * method casts the incoming sub-measurement to ISubMeasurementSafetyCon and returns false when
 * that cast fails. Otherwise it appends CRLF-terminated lines to a StringBuilder and assigns its
 * output only after the last line, so an exception leaves the output empty and the result false.
 * The column layout depends on one shared rule: each trace ends with one trailing summary entry
 * (the total), or two when IsOthersValueValid is set (others, then total). It also depends on
 * trace 0 carrying an extra group-name column in the value table. Numeric values go through
 * CsvDbImportExportValueConverter.WriteValue with the stored format provider, and the separator is
 * used both between cells and alone as padding for empty cells.
 */
namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using Jalvanor.SRM3006.ObjectModel.Model;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

    /// <summary>
    /// Strategy for exporting a safety condensed measurement to a a csv 
    /// file.
    /// </summary>
  
    internal class CsvDbExportSafetyCondensedStrategy : ICsvDbModeSpecificExporterStrategy
    {

        /// <summary>
        /// Column separator used between cells and, on its own, as padding for empty cells; the
        /// same string is used for every line this instance writes, so all three blocks share one
        /// delimiter.
        /// </summary>
        private readonly string _sep;
        /// <summary>
        /// Format provider passed to every WriteValue call; the constructor documents that it may
        /// be null, and values joined by plain string concatenation never see it.
        /// </summary>
        private readonly IFormatProvider _provider;

        /// <summary>
        /// Text of the first header cell of the service-detail table; detail rows leave this column
        /// empty by starting with a separator.
        /// </summary>
        private const string _headerDetail = "DETAIL";

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="CsvDbExportSafetyCondensedStrategy"/>                                           
        /// class.
        /// </summary>
        /// <param name="seperator">Column seperator string.</param>
        /// <param name="provider">Format provider.This parameter can 
        /// be null.</param>
        internal CsvDbExportSafetyCondensedStrategy(string seperator,
                                                    IFormatProvider provider)
        {
            // Stored as given without any check, since the strategy only concatenates it into
            // lines.
            this._sep = seperator;
            this._provider = provider;
        }


        /// <summary>
        /// Get the setup for the given measurement.
        /// </summary>
        /// <param name="sub">Sub measurement object.</param>
        /// <param name="output">CSV tring.</param>
        /// <returns>True, if successful.</returns>
        public bool GetSetupModeSpecificCsvOutput(ISubMeasurement sub,
                                                  out string output)
        {
            // Set first so that every early return, including the catch path, leaves an empty
            // string rather than a partial block.
            output = string.Empty;
            StringBuilder builder = new StringBuilder();

            try
            {
                // The as-cast yields null for any other sub-measurement type, which becomes a
                // false result instead of an exception.
                ISubMeasurementSafetyCon spec =
                    sub as ISubMeasurementSafetyCon;

                if (spec == null)
                {
                    return false;
                }

                // The converter receives the negation of IsOthersValueValid, so this line reports
                // gaps as ignored exactly when the collection carries no valid others entry.
                builder.Append("IgnoringGaps" + this._sep +
                               "" + CsvDbImportExportValueConverter.
                                    GetYesNoString(
                                        !spec.TraceCollectionSafetyCon.
                                            IsOthersValueValid) +
                               "\r\n");

                builder.Append("RBW Mode" + this._sep +
                               "" + CsvDbImportExportValueConverter.
                                    GetRbwModeString(
                                        spec.SetupSafetyCon.RbwMode) +
                               "\r\n");

                // RBW is formatted by WriteValue with _provider, so its decimal separator follows
                // the configured provider, not the current culture.
                builder.Append("RBW [Hz]" + this._sep +
                               "" + CsvDbImportExportValueConverter.WriteValue(
                                        spec.SetupSafetyCon.Rbw,
                                        this._provider) +
                               "\r\n");

                builder.Append("Avg.Method" + this._sep +
                               "" + CsvDbImportExportValueConverter.
                                   GetAverageMethodString(
                                        spec.SetupSafetyCon.
                                            AveragingMethod.AvgMethod) + "\r\n");

                // Time Avg., Navg and kNoiseCapFactor below are joined by plain string
                // concatenation, which calls ToString on the value without _provider, so their
                // formatting is not governed by the stored provider.
                builder.Append("Time Avg. [s]" + this._sep +
                               "" + spec.SetupSafetyCon.
                                       AveragingMethod.TimeAvg + "\r\n");

                builder.Append("Navg" + this._sep +
                               "" + spec.SetupSafetyCon.
                                       AveragingMethod.NoOfSamplesForAverage +
                               "\r\n");

                builder.Append("kNoiseCapFactor [dB]" + this._sep +
                               "" + spec.SetupSafetyCon.
                                      NoiseSuppression.
                                          NoiseSuppressionRatio + "\r\n");

                builder.Append("Noise Cap" + this._sep +
                               "" + CsvDbImportExportValueConverter.
                                    GetNoiseCapString(
                                        spec.SetupSafetyCon.
                                             NoiseSuppression.
                                                 NoiseSuppressionOn) + "\r\n");

                // Here the unit text becomes part of the label cell itself, so the row still has
                // exactly two cells: "Yref" plus unit, then the value.
                builder.Append("Yref " + CsvDbImportExportValueConverter.
                                             AddUnitString(
                                                spec.SetupSafetyCon.
                                                    MeasurementUnit) +
                               this._sep +
                               CsvDbImportExportValueConverter.
                                   WriteValue(
                                        spec.SetupSafetyCon.YData.YRef,
                                        this._provider) + "\r\n");

                builder.Append("YRange [dB]" + this._sep +
                               "" + CsvDbImportExportValueConverter.WriteValue(
                                        spec.SetupSafetyCon.YData.YRange,
                                        this._provider) + "\r\n");

                // DispCond is converted from MeasurementResolution, the same conversion
                // GetTabHeaderLine writes into the first header cell of the trace table.
                builder.Append("DispCond" + this._sep +
                               "" + CsvDbImportExportValueConverter.
                                    GetDisplayConditionString(
                                        spec.SetupSafetyCon.
                                             MeasurementResolution) + "\r\n");

                builder.Append("Display" + this._sep +
                               "" + CsvDbImportExportValueConverter.
                                   GetDisplayString(
                                       spec.SetupSafetyCon.DisplayType) +
                               "\r\n");

                // Output is assigned only after every line is appended, so the caller never
                // receives a partial setup block.
                output = builder.ToString();

                return true;
            }

            catch
            {
                // Any exception while reading the model or converting values is swallowed and
                // reported as false, with output still empty.
                return false;
            }
        }

        /// <summary>
        /// Gets the CSV output.
        /// </summary>
        /// <param name="sub">Sub measurement without specific output.</param>
        /// <param name="output">CSV output.</param>
        /// <returns>Returns a value indicating success.</returns>
        public bool GetTraceCommonCsvOutput(ISubMeasurement sub,
                                            out string output)
        {
            output = string.Empty;

            StringBuilder builder = new StringBuilder();

            try
            {
                ISubMeasurementSafetyCon spec =
                    sub as ISubMeasurementSafetyCon;

                if (spec == null)
                {
                    return false;
                }

                // Sweep counter and spatial-average count are read through the safety-specific
                // TraceCollectionSafetyCon, while sweep time and average progress come from the
                // common TraceCollection of the same sub-measurement.
                builder.Append("Sweep Counter" + this._sep +
                               "" + spec.TraceCollectionSafetyCon.
                                        TraceCollectionParamsSafetyCon.
                                            SweepCounter + "\r\n");

                builder.Append("Sweep Time [ms]" + this._sep +
                               "" + spec.TraceCollection.TraceCollectionParams.
                                           SweepTime + "\r\n");

                builder.Append("Avg Progress [%]" + this._sep +
                               "" + spec.TraceCollection.TraceCollectionParams.
                                           AverageProgress + "\r\n");

                builder.Append("No Savg" + this._sep +
                               "" + spec.TraceCollectionSafetyCon.
                                       TraceCollectionParamsSafetyCon.
                                           NumberSpatialAverages + "\r\n");

                string emfOutput = string.Empty;

                // The service-detail table sits in the middle of this block; if building it fails,
                // the whole common block fails and output stays empty.
                if (!this.GetSafetyDetailOutput(spec, out emfOutput))
                {
                    return false;
                }

                builder.Append(emfOutput);
                
                // The number written is the trace count, which is also the number of
                // Value/NoiseFlag column pairs in the table produced by GetTraceSpecificCsvOutput.
                builder.Append("Number Used Result Types" + this._sep +
                               "" +
                               spec.TraceCollectionSafetyCon.Count + "\r\n");

                output = builder.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the safety specific part of the setup CSV.
        /// </summary>
        /// <param name="sub">Safety conform measurement object.</param>
        /// <param name="output">CSV output.</param>
        /// <returns>Returns a value indicating success.</returns>
        private bool GetSafetyDetailOutput(ISubMeasurementSafetyCon sub,
                                           out string output)
        {
            output = string.Empty;

            try
            {
                // A null argument is reported as false rather than thrown, leaving output empty.
                if (sub == null)
                {
                    return false;
                }

                StringBuilder builder = new StringBuilder();

                // The header row is always written, even when no trace values exist and the loop
                // below adds nothing.
                builder.Append(this.GetSafetyDetailHeaderOutput(sub));

                ITraceCollectionSafetyCon tracecollection =
                    sub.TraceCollectionSafetyCon;

                int numtraces = tracecollection.Count;
                // The loop bound leaves out trailing summary entries: for traces of 12 and 10
                // entries with IsOthersValueValid set, the bound is max(10, 8) = 10.
                int maxNumberTraceValues =
                    GetMaxNumberTraceValues(tracecollection);

                for (int counter = 0;
                         counter < maxNumberTraceValues;
                         counter++)
                {
                    // Each index can add several lines or none, because only the first trace's
                    // entry at that index contributes, one line per service of its group.
                    builder.Append(this.GetSafetyDetailValueOutput(sub,
                                                                   numtraces,
                                                                   counter));
                }


                output = builder.ToString();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the six header cells DETAIL, Service Name, RBW, FMin, FMax and Group Index; each
        /// detail row has the same six cells, the first left empty.
        /// </summary>
        private string GetSafetyDetailHeaderOutput(ISubMeasurementSafetyCon sub)
        {
            string ret = _headerDetail + this._sep +
                         "Service Name" +
                         this._sep + "RBW" +
                         this._sep + "FMin" + this._sep + "FMax" +
                         this._sep + "Group Index" +
                         "\r\n";

            return ret;
        }


        /// <summary>
        /// Returns the service-detail lines for one value index, or an empty string. Groups are
        /// looked up for each trace that has an entry at the index, but lines are appended only for
        /// trace 0. If trace 0's entry at index 4 belongs to a group with services S1 and S2, two
        /// CRLF-terminated rows result. An index that reuses a group lists that group's services
        /// again.
        /// </summary>
        private string GetSafetyDetailValueOutput(
                                       ISubMeasurementSafetyCon spec,
                                       int numberTraces,
                                       int traceValIndex)
        {
            string stringOutput = string.Empty;

            ITraceCollectionSafetyCon tracecollection =
                spec.TraceCollectionSafetyCon;

            IList<IServiceInfoOfServiceWithinGroup> serviceOfGroup;

            string groupName = string.Empty;


            for (int tracecount = 0; tracecount < numberTraces; tracecount++)
            {
                // A trace with fewer entries adds nothing, as each detail line is a full,
                // CRLF-terminated line of its own.
                if (traceValIndex >= tracecollection[tracecount].Count)
                {
                    continue;
                }

                // The direct cast requires each value to be an ITraceValueSafetyCon; any other
                // value type throws InvalidCastException, which the catch in GetSafetyDetailOutput
                // turns into false.
                groupName = ((ITraceValueSafetyCon)tracecollection[tracecount][traceValIndex]).GroupName;

                serviceOfGroup =
                    tracecollection.getServices(groupName);

             
                // Lines are appended only for the first trace and only when its group has at least
                // one service; an empty group contributes nothing at that index.
                if ((serviceOfGroup.Count > 0) && (tracecount == 0))

                {
                    for (int counter = 0;
                        counter < serviceOfGroup.Count;
                        counter++)
                    {
                        // Each row opens with a separator so the DETAIL column stays empty, and
                        // ends with CRLF itself, unlike the value-table rows whose line ending the
                        // caller adds.
                        stringOutput = stringOutput +
                                       this._sep +
                                       serviceOfGroup[counter].ServiceInfo.ServiceName +
                                       this._sep +
                                       CsvDbImportExportValueConverter.WriteValue(serviceOfGroup[counter].ServiceInfo.Rbw,
                                                                                  this._provider) +
                                       this._sep +
                                       CsvDbImportExportValueConverter.WriteValue(serviceOfGroup[counter].ServiceInfo.Fmin,
                                                                                  this._provider) +
                                       this._sep +
                                       CsvDbImportExportValueConverter.WriteValue(serviceOfGroup[counter].ServiceInfo.Fmax,
                                                                                  this._provider) +
                                       this._sep +
                                       serviceOfGroup[counter].GroupIndex +
                                       "\r\n";

                    
                    }


                }
            }

            return stringOutput;
        }

        /// <summary>
        /// Gets the trace specific csv output.
        /// </summary>
        /// <param name="sub">Sub measurement.</param>
        /// <param name="TraceCollectionAccess">Trace collection access.</param>
        /// <param name="output">Csv output.</param>
        /// <returns>Returns a value indicating success.</returns>
        public bool GetTraceSpecificCsvOutput(ISubMeasurement sub,
                                              ITraceCollectionAccess TraceCollectionAccess,
                                              out string output)
        {
            output = string.Empty;

            StringBuilder builder = new StringBuilder();

            try
            {
                ISubMeasurementSafetyCon spec =
                    sub as ISubMeasurementSafetyCon;

                if (spec == null)
                {
                    return false;
                }

                // The collection is taken from the common TraceCollection property and cast; if it
                // is not a safety collection, the method returns false before writing anything.
                ITraceCollectionSafetyCon traceColl =
                     spec.TraceCollection as ITraceCollectionSafetyCon;

                if (traceColl == null)
                {
                    return false;
                }

                // Fixed once and passed to every line builder, so each summary line carries
                // exactly one value per trace.
                int numtraces = traceColl.Count;

                // The seven summary lines share one layout: label, one padding cell, then for each
                // trace a value cell followed by an empty cell. With two traces this gives label,
                // empty, v0, empty, v1, empty, which places v0 and v1 under the two Value headings
                // of the table header.
                builder.Append(
                        this.GetTraceTypeLine(traceColl, numtraces) +
                        "\r\n");

                builder.Append(
                        this.GetTraceOverdrivenLine(traceColl, numtraces) +
                        "\r\n");

                // The sub-measurement is passed so the label can carry the measurement unit.
                builder.Append(
                     this.GetTraceTotalValueLine(traceColl,
                                                 numtraces, sub) +
                     "\r\n");

                builder.Append(
                     this.GetTraceTotalNoiseFlagLine(traceColl, numtraces) +
                     "\r\n");

                // The others value line runs before the others noise flag line; whichever first
                // finds OthersValuesSticky null stores default entries in the collection, and the
                // later one reuses them.
                builder.Append(
                     this.GetTraceOthersValueLine(traceColl,
                                                  numtraces, sub) +
                     "\r\n");

                builder.Append(
                     this.GetTraceOthersNoiseFlagLine(traceColl,
                                                      numtraces) +
                     "\r\n");

                builder.Append(
                    this.GetNumberTraceValuesLine(traceColl,
                                                  numtraces) +
                     "\r\n");

                // The header gives trace 0 an extra GroupName column, so the value rows below must
                // add the same column for trace 0 to stay aligned.
                builder.Append(
                    this.GetTabHeaderLine(spec,
                                          numtraces) +
                     "\r\n");

                // The row count comes from the longest trace minus its summary entries; shorter
                // traces are padded in GetTabTraceValueLine.
                int maxNumberTraceValues = GetMaxNumberTraceValues(traceColl);

                for (int counter = 0;
                         counter < maxNumberTraceValues;
                         counter++)
                {
                    builder.Append(this.GetTabTraceValueLine(spec,
                                                             numtraces,
                                                             counter) +
                                                            "\r\n");
                }

                output = builder.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the Result Type(s) row.
        /// </summary>
        /// <param name="coll">Trace collection.</param>
        /// <param name="numberTraces">Number of traces</param>
        /// <returns>Sting starting with a separator containing
        /// detaector types of all traces.</returns>
        private string GetTraceTypeLine(ITraceCollectionSafetyCon coll,
                                        int numberTraces)
        {
            string ret = "";

            ret = "Result Type(s)";

            // The padding cell is added once, before the first trace, to fill the column that sits
            // under GroupName in the table header.
            for (int counter = 0; counter < numberTraces; counter++)
            {
                if (counter == 0)
                    ret += this.DummySeparators();

                ret += this._sep +
                       CsvDbImportExportValueConverter.
                            GetTraceTypString(
                                coll[counter].TraceParams.Tracetype)
                       + this._sep;
            }

            return ret;
        }

        /// <summary>
        /// Returns one separator, the padding cell that shifts per-trace summary values past the
        /// GroupName column that only trace 0 has in the value table.
        /// </summary>
        private string DummySeparators()
        {
            return this._sep;
        }

        /// <summary>
        /// Gets the overdriven row.
        /// </summary>
        /// <param name="coll">Trace collection.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <returns>Sting starting with a separator containing
        /// overdriven attributes of all traces.</returns>
        private string GetTraceOverdrivenLine(ITraceCollectionSafetyCon coll,
                                              int numberTraces)
        {
            string ret = "Overdriven";

            for (int counter = 0; counter < numberTraces; counter++)
            {
                if (counter == 0)
                    ret += this.DummySeparators();

                // The Overdriven flag of each trace's TraceParams uses the same yes/no conversion
                // as the IgnoringGaps setup line.
                ret += this._sep +
                       CsvDbImportExportValueConverter.
                            GetYesNoString(
                                coll[counter].TraceParams.Overdriven)
                       + this._sep;
            }

            return ret;
        }

        /// <summary>
        /// Gets the total value row.
        /// </summary>
        /// <param name="coll">Trace collection.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <param name="sub">Sub measurement</param>
        /// <returns>Sting starting with a separator containing
        /// total value attributes of all traces.</returns>
        private string GetTraceTotalValueLine(ITraceCollectionSafetyCon coll,
                                              int numberTraces,
                                              ISubMeasurement sub)
        {
            string ret = "";

            // The unit is read through the common SetupCommon interface of the same object whose
            // SetupSafetyCon the table header uses.
            ret = "Total Value " + CsvDbImportExportValueConverter.
                                      AddUnitString(
                                         sub.SetupCommon.MeasurementUnit)
                  ;

            for (int counter = 0; counter < numberTraces; counter++)
            {
                // The total value is the last entry of each trace: a trace of 12 entries reports
                // index 11. A trace with no entries yields index -1, and any exception the indexer
                // raises ends in the caller's catch and a false result.
                int lasttracevalue = coll[counter].Count - 1;

                if (counter == 0)
                    ret += this.DummySeparators();

                ret += this._sep +
                       CsvDbImportExportValueConverter.
                            WriteValue(
                                coll[counter][lasttracevalue].TraceValue,
                                this._provider)
                       + this._sep;
            }

            return ret;
        }

        /// <summary>
        /// Gets the total noise flag line.
        /// </summary>
        /// <param name="coll">Trace Collection.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <returns>Sting starting with a separator containing
        /// total noise flag attributes of all traces.</returns>
        private string GetTraceTotalNoiseFlagLine(
                                            ITraceCollectionSafetyCon coll,
                                            int numberTraces)
        {
            string ret = "";

            ret = "Total Noise Flag";

            for (int counter = 0; counter < numberTraces; counter++)
            {
                int lasttracevalue = coll[counter].Count - 1;

                if (counter == 0)
                    ret += this.DummySeparators();

                // A value that is not an ITraceValueSafetyCon throws InvalidCastException here,
                // which GetTraceSpecificCsvOutput reports as false.
                ret += this._sep +
                       CsvDbImportExportValueConverter.
                            GetNoiseFlagString(
                                ((ITraceValueSafetyCon)coll[counter][lasttracevalue]).NoiseFlag)
                       + this._sep;
            }

            return ret;
        }

        /// <summary>
        /// Gets the others value line.
        /// </summary>
        /// <param name="coll">Trace collection.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <param name="sub">Sub measurement.</param>
        /// <returns>Sting starting with a separator containing
        /// others value attributes of all traces.</returns>
        private string GetTraceOthersValueLine(ITraceCollectionSafetyCon coll,
                                               int numberTraces,
                                               ISubMeasurement sub)
        {
            string ret = "";

            ret = "Others Value " + CsvDbImportExportValueConverter.
                                      AddUnitString(
                                       sub.
                                        SetupCommon.MeasurementUnit)

                ;


            // A fresh list is built on every call but stored only when the collection has none, so
            // existing sticky values are never replaced here.
            IList<ITraceValueSafetyCon> others =
                           new List<ITraceValueSafetyCon>();

            // With no sticky values present, one entry per trace with value 0, NoiseFlag.Ok and
            // group name "Others" is created and written back to the collection, so the export
            // changes model state that later exports see.
            if (coll.OthersValuesSticky == null)
            {
                for (int counter = 0; counter < numberTraces; counter++)
                {
                    others.Add(new TraceValueSafetyCon(0, NoiseFlag.Ok,
                                                   "Others"));
                }

                coll.OthersValuesSticky = others;
            }

            for (int counter = 0; counter < numberTraces; counter++)
            {
                // A valid others entry sits second to last: a trace of 12 entries has others at
                // index 10 and total at 11.
                int tracevalWithoutOthers = coll[counter].Count - 2;

                if (counter == 0)
                    ret += this.DummySeparators();

                // IsOthersValueValid belongs to the whole collection, so every trace takes the
                // same branch.
                if (coll.IsOthersValueValid)
                {
                    ret += this._sep +
                           CsvDbImportExportValueConverter.
                                WriteValue(coll[counter][tracevalWithoutOthers].TraceValue,
                                           this._provider)
                           + this._sep;
                }
                else
                {
                    // The sticky list is indexed by trace position and must hold at least
                    // numberTraces entries; a list created above always does.
                    ret += this._sep +
                           CsvDbImportExportValueConverter.
                                WriteValue(
                                    coll.OthersValuesSticky[counter].TraceValue,
                                    this._provider)
                           + this._sep;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the others noise flag line.
        /// </summary>
        /// <param name="coll">Trace collection.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <returns>Sting starting with a separator containing
        /// others noise flag attributes of all traces.</returns>
        private string GetTraceOthersNoiseFlagLine(
                                          ITraceCollectionSafetyCon coll,
                                          int numberTraces)
        {
            string ret = "Others Noise Flag";

            IList<ITraceValueSafetyCon> others =
               new List<ITraceValueSafetyCon>();

            // Repeats the sticky initialisation so this line works independently. Once
            // GetTraceOthersValueLine has run, the list already exists and this block is skipped.
            if (coll.OthersValuesSticky == null)
            {
                for (int counter = 0; counter < numberTraces; counter++)
                {
                    others.Add(new TraceValueSafetyCon(0, NoiseFlag.Ok,
                                                   "Others"));
                }

                coll.OthersValuesSticky = others;
            }

            for (int counter = 0; counter < numberTraces; counter++)
            {
                int tracevalWithoutOthers = coll[counter].Count - 2;

                if (counter == 0)
                    ret += this.DummySeparators();

                // Same branch as the others value line, so value and noise flag come from the same
                // entry for each trace.
                if (coll.IsOthersValueValid)
                {
                    ret += this._sep +
                           CsvDbImportExportValueConverter.
                                GetNoiseFlagString(((ITraceValueSafetyCon)coll[counter][tracevalWithoutOthers]).NoiseFlag)
                           + this._sep;
                }
                else
                {
                    ret += this._sep +
                            CsvDbImportExportValueConverter.
                                GetNoiseFlagString(
                                    coll.OthersValuesSticky[counter].NoiseFlag)
                           + this._sep;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the number trace values line.
        /// </summary>
        /// <param name="coll">Trace collection.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <returns>Sting starting with a separator containing
        /// number trace values of all traces.</returns>
        private string GetNumberTraceValuesLine(
                                       ITraceCollectionSafetyCon coll,
                                       int numberTraces)
        {
            string ret = "";

            ret = "Number Values";

            for (int counter = 0; counter < numberTraces; counter++)
            {
                if (counter == 0)
                    ret += this.DummySeparators();

                // The count leaves out summary entries: a 12-entry trace reports 10 when the
                // others entry is valid, otherwise 11, the same rule GetMaxNumberTraceValues
                // applies.
                if (coll.IsOthersValueValid)
                {
                    ret = ret + this._sep + (coll[counter].Count - 2) +
                          this._sep;
                }
                else
                {
                    ret = ret + this._sep + (coll[counter].Count - 1) +
                          this._sep;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gets the header line of the detector values.
        /// </summary>
        /// <param name="sub">Safety conform sub measurement.</param>
        /// <param name="numberTraces">Number of traces.</param>
        /// <returns>String starting with seperator containing
        /// header lines of all traces.</returns>
        private string GetTabHeaderLine(ISubMeasurementSafetyCon sub,
                                        int numberTraces)
        {
            // The unit is wrapped in brackets and repeated in every trace's Value heading.
            string unit = "[" + CsvDbImportExportValueConverter.
                                  GetUnitString(
                                      sub.
                                          SetupSafetyCon.
                                              MeasurementUnit)
                          + "]";

            string ret = string.Empty;

            for (int counter = 0;
                     counter < numberTraces; counter++)
            {
                // The first cell holds the display-condition text; for each later trace, a
                // separator opens its pair of columns instead.
                if (counter == 0)
                {
                    ret = ret +
                          CsvDbImportExportValueConverter.GetDisplayConditionString(
                                sub.SetupSafetyCon.MeasurementResolution) +
                          this._sep;
                }
                else
                {
                    ret += this._sep;
                }

                // Only trace 0 gets a GroupName column, because value rows write a group name only
                // for trace 0.
                if (counter == 0)
                {
                    ret = ret + "GroupName" + this._sep;
                }

             
                // With two traces the header reads DispCond, GroupName, Value, NoiseFlag, Value,
                // NoiseFlag, with no trailing separator, unlike the summary lines.
                ret = ret + "Value " + unit + this._sep + "NoiseFlag";
            }

            return ret;
        }

        /// <summary>
        /// Gets the maximum number of trace values of all traces.
        /// </summary>
        /// <param name="coll">Trace Collection</param>
        /// <returns>Number of trace values.</returns>
        private static int GetMaxNumberTraceValues(ITraceCollectionSafetyCon coll)
        {
            // Starting at 0 means an empty collection, or traces holding only summary entries,
            // yield no value rows; a negative count from a very short trace never raises the
            // maximum.
            int max = 0;

            int numberTraces = coll.Count;

            for (int counter = 0; counter < numberTraces; counter++)
            {
                int count = 0;

                // Subtracting 2 removes the trailing others and total entries, subtracting 1 only
                // the total; traces of 12 and 9 entries give 10 when the others entry is valid and
                // 11 when not.
                if (coll.IsOthersValueValid)
                {
                    count = coll[counter].Count - 2;
                }
                else
                {
                    count = coll[counter].Count - 1;
                }

                if (count > max)
                {
                    max = count;
                }
            }

            return max;
        }

        /// <summary>
        /// Builds one value-table row for traceValIndex without a line ending, which the caller
        /// appends.
        /// </summary>
        private string GetTabTraceValueLine(
                                        ISubMeasurementSafetyCon spec,
                                        int numberTraces,
                                        int traceValIndex)
        {
            string stringOutput = string.Empty;

            ITraceCollectionSafetyCon tracecollection =
                spec.TraceCollectionSafetyCon;

            for (int tracecount = 0; tracecount < numberTraces; tracecount++)
            {
                // This checks against the count without the trailing summary entries. A
                // shorter trace is padded with two separators, the first trace with one more for
                // its group name column, so the later trace columns stay aligned.
                if (traceValIndex >= tracecollection[tracecount].Count -
                                     (tracecollection.IsOthersValueValid ? 2 : 1))
                {
                    stringOutput = stringOutput + this._sep + this._sep;
                    if (tracecount == 0)
                        stringOutput += this.DummySeparators();
                    continue;
                }

                // For trace 0 this separator leaves the display-condition column empty; for later
                // traces it separates this pair from the previous noise flag.
                stringOutput += this._sep;

                if (tracecount == 0)
                {
                    // The group name is written only for trace 0, so other traces' group names do
                    // not appear in this table.
                    stringOutput = stringOutput +
                                   ((ITraceValueSafetyCon)tracecollection[tracecount][traceValIndex]).GroupName + this._sep;
                }

             
                // The value and noise flag fill the trace's two columns; two traces give empty,
                // group, v0, flag0, v1, flag1, matching the header.
                stringOutput = stringOutput +
                       CsvDbImportExportValueConverter.
                            WriteValue(tracecollection[tracecount][
                                    traceValIndex].TraceValue,
                                        this._provider)
                       + this._sep +
                       CsvDbImportExportValueConverter.
                            GetNoiseFlagString(
                                        ((ITraceValueSafetyCon)tracecollection[tracecount][
                                           traceValIndex]).NoiseFlag);
            }

            return stringOutput;
        }
    }
}
