using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ModelImport
{
    /// <summary>
    /// Reads back what CsvDbExporter wrote: the measurements (header sections) of a folder or of
    /// one file, the files or file sections of their datasets, the datasets themselves, their
    /// screenshots and voice comments. A dataset section is addressed by its file, in one-file
    /// mode by its file and its number in the file ("file|number").
    /// </summary>
    public class ModelImporter
    {
        #region types

        /// <summary>
        /// One section of a CSV file: its "name, value" lines up to the trace table, and the
        /// trace table.
        /// </summary>
        private class CsvSection
        {
            public string Kind;
            public char Separator;
            public IFormatProvider Provider;
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            public readonly List<string[]> Table = new List<string[]>();

            public string this[string aName]
            {
                get { return Values[aName]; }
            }

            /// <summary>
            /// The value of the first line whose name starts with the given text (names that
            /// carry a unit)
            /// </summary>
            public string StartingWith(string aName)
            {
                foreach (KeyValuePair<string, string> value in Values)
                {
                    if (value.Key.StartsWith(aName, StringComparison.Ordinal))
                    {
                        return value.Value;
                    }
                }
                throw new ArgumentException(aName + " not found");
            }

            public double Double(string aName)
            {
                return double.Parse(StartingWith(aName), NumberStyles.Float, Provider);
            }

            public float Float(string aName)
            {
                return float.Parse(StartingWith(aName), NumberStyles.Float, Provider);
            }
        }

        /// <summary>
        /// The common setup read from a dataset section, handed to the setup of the mode (which
        /// copies it)
        /// </summary>
        private class CsvSetupCommon : ISetupCommon
        {
            public IDevicePartInfo AntennaInfo { get; set; }
            public AxisDirection AxisDirection { get; set; }
            public IDevicePartInfo CableInfo { get; set; }
            public float MeasurementRange { get; set; }
            public SRMUnit MeasurementUnit { get; set; }
            public string ServiceTableName { get; set; }
            public string StandardName { get; set; }
            public WorldUnit WorldUnit { get; set; }
            public float WorldUnitOffset { get; set; }
            public IYData YData { get; set; }
        }

        #endregion types

        #region fields

        private const char TagSeparator = '|';

        private IDictionary<IDatabaseIdxRow, string[]> _dataFileTags = new Dictionary<IDatabaseIdxRow, string[]>();
        private readonly IDictionary<IDatabaseIdxRow, string> _voiceCommentFiles = new Dictionary<IDatabaseIdxRow, string>();

        #endregion fields

        #region measurements

        /// <summary>
        /// The measurements of a folder: the rows of the header files it holds, with the header
        /// files.
        /// </summary>
        public IDictionary<IDatabaseIdxRow, string> GetItemsListFromFolder(string aFolder)
        {
            IDictionary<IDatabaseIdxRow, string> items = new Dictionary<IDatabaseIdxRow, string>();
            _voiceCommentFiles.Clear();
            string[] headerFiles = Directory.GetFiles(aFolder, "*" + CsvDbExporter.HeaderFileSuffix + CsvDbExporter.CsvFileExtension);
            Array.Sort(headerFiles, StringComparer.Ordinal);
            foreach (string headerFile in headerFiles)
            {
                List<CsvSection> sections = readSections(headerFile);
                if (sections.Count == 1 && sections[0].Kind == CsvDbExporter.SectionHeader)
                {
                    addItem(items, sections[0], headerFile, getVoiceCommentFile(headerFile));
                }
            }
            return items;
        }

        /// <summary>
        /// The measurements of one file (one-file export): the rows of its header sections, each
        /// with the file. The sections of their datasets are kept for GetDataFileTags.
        /// </summary>
        public IDictionary<IDatabaseIdxRow, string> GetItemsListFromSingleFile(string aFilename)
        {
            IDictionary<IDatabaseIdxRow, string> items = new Dictionary<IDatabaseIdxRow, string>();
            _dataFileTags = new Dictionary<IDatabaseIdxRow, string[]>();
            _voiceCommentFiles.Clear();

            List<CsvSection> sections = readSections(aFilename);
            for (int i = 0; i < sections.Count; i++)
            {
                if (sections[i].Kind != CsvDbExporter.SectionHeader)
                {
                    continue;
                }
                string voiceCommentFile = Path.Combine(Path.GetDirectoryName(aFilename),
                                                       getMeasurementName(sections[i]) + CsvDbExporter.VoiceCommentFileExtension);
                IDatabaseIdxRow row = addItem(items, sections[i], aFilename, voiceCommentFile);
                if (row == null)
                {
                    continue;
                }

                List<string> tags = new List<string>();
                for (int j = i + 1; j < sections.Count && sections[j].Kind != CsvDbExporter.SectionHeader; j++)
                {
                    if (sections[j].Kind == CsvDbExporter.SectionDataset)
                    {
                        tags.Add(aFilename + TagSeparator + j.ToString(CultureInfo.InvariantCulture));
                    }
                }
                _dataFileTags[row] = tags.ToArray();
            }
            return items;
        }

        /// <summary>
        /// The dataset files of measurements listed from a folder, in subindex order (only the
        /// files that are there).
        /// </summary>
        public IDictionary<IDatabaseIdxRow, string[]> GetDataFilesToImport(IDictionary<IDatabaseIdxRow, string> aHeaderFiles)
        {
            IDictionary<IDatabaseIdxRow, string[]> dataFiles = new Dictionary<IDatabaseIdxRow, string[]>();
            foreach (KeyValuePair<IDatabaseIdxRow, string> headerFile in aHeaderFiles)
            {
                string stem = headerFile.Value.Substring(0, headerFile.Value.Length - (CsvDbExporter.HeaderFileSuffix + CsvDbExporter.CsvFileExtension).Length);
                string extension = headerFile.Key.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot
                    ? CsvDbExporter.ScreenshotFileExtension
                    : CsvDbExporter.CsvFileExtension;
                List<string> files = new List<string>();
                for (int subIndex = 1; subIndex <= headerFile.Key.NumberOfSubindicesAsInt; subIndex++)
                {
                    string file = stem + "_" + subIndex.ToString(CultureInfo.InvariantCulture) + extension;
                    if (File.Exists(file))
                    {
                        files.Add(file);
                    }
                }
                dataFiles[headerFile.Key] = files.ToArray();
            }
            return dataFiles;
        }

        /// <summary>
        /// The dataset sections of the measurements of the last GetItemsListFromSingleFile
        /// </summary>
        public IDictionary<IDatabaseIdxRow, string[]> GetDataFileTags()
        {
            return _dataFileTags;
        }

        /// <summary>
        /// The voice comment of a listed measurement, null if it has none
        /// </summary>
        public Stream GetVoiceComment(IDatabaseIdxRow aDatabaseIdxRow)
        {
            string voiceCommentFile;
            if (_voiceCommentFiles.TryGetValue(aDatabaseIdxRow, out voiceCommentFile) && File.Exists(voiceCommentFile))
            {
                return CsvDbImportExportValueConverter.GetCommentStreamFromFile(voiceCommentFile);
            }
            return null;
        }

        #endregion measurements

        #region datasets

        /// <summary>
        /// The row of a dataset file (or section)
        /// </summary>
        /// <returns>null if it is no dataset that can be read</returns>
        public IDatabaseIdxRow Parse(string aFilename)
        {
            try
            {
                CsvSection section = readDatasetSection(aFilename);
                return section == null ? null : new DatabaseIdxRow(getDatasetFrame(section));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The dataset of a dataset file (or section)
        /// </summary>
        /// <param name="aFilename">the file or section</param>
        /// <param name="aDataset">the dataset, null if it could not be read</param>
        public void Parse(string aFilename, out IDataset aDataset)
        {
            aDataset = null;
            try
            {
                CsvSection section = readDatasetSection(aFilename);
                if (section == null)
                {
                    return;
                }
                IMeasurementFrame measurementFrame = getDatasetFrame(section);
                switch (measurementFrame.MeasurementFrameInfo.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        aDataset = getSubMeasurementSpectrum(section, measurementFrame);
                        break;
                    case MeasurementType.LevelRecorder:
                        aDataset = getSubMeasurementLevelRecorder(section, measurementFrame);
                        break;
                }
            }
            catch (Exception)
            {
                aDataset = null;
            }
        }

        /// <summary>
        /// The row of the dataset (subindex 1) of a listed screenshot
        /// </summary>
        public IDatabaseIdxRow GetScreenshotIdx(IDatabaseIdxRow aDatabaseIdxRow)
        {
            return new DatabaseIdxRow(getScreenshotFrame(aDatabaseIdxRow));
        }

        /// <summary>
        /// The screenshot of a listed screenshot, read from its image file
        /// </summary>
        public void GetScreenshotIdx(IDatabaseIdxRow aDatabaseIdxRow, string aFilename, out IDataset aDataset)
        {
            aDataset = null;
            try
            {
                Image image;
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(aFilename)))
                {
                    image = new Bitmap(Image.FromStream(stream));
                }
                aDataset = new Screenshot(getScreenshotFrame(aDatabaseIdxRow), new DatasetInfo(null, false), image);
            }
            catch (Exception)
            {
                aDataset = null;
            }
        }

        #endregion datasets

        #region helpers

        /// <summary>
        /// Adds the row of a header section to the list, if its measurement can be read (a
        /// spectrum, a level recorder or a screenshot); a second equal row gets the next doublet
        /// index.
        /// </summary>
        private IDatabaseIdxRow addItem(IDictionary<IDatabaseIdxRow, string> aItems, CsvSection aSection, string aFilename, string aVoiceCommentFile)
        {
            try
            {
                IMeasurementFrame measurementFrame = getHeaderFrame(aSection);
                if (measurementFrame.MeasurementFrameDataType != MeasurementFrameDataType.DatasetScreenshot &&
                    measurementFrame.MeasurementFrameInfo.MeasurementType != MeasurementType.Spectrum &&
                    measurementFrame.MeasurementFrameInfo.MeasurementType != MeasurementType.LevelRecorder)
                {
                    return null;
                }
                DatabaseIdxRow row = new DatabaseIdxRow(measurementFrame);
                while (aItems.ContainsKey(row))
                {
                    row.DoubletIndexAsInt = row.DoubletIndexAsInt + 1;
                }
                aItems[row] = aFilename;
                _voiceCommentFiles[row] = aVoiceCommentFile;
                return row;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string getVoiceCommentFile(string aHeaderFile)
        {
            return aHeaderFile.Substring(0, aHeaderFile.Length - (CsvDbExporter.HeaderFileSuffix + CsvDbExporter.CsvFileExtension).Length) +
                   CsvDbExporter.VoiceCommentFileExtension;
        }

        private static string getMeasurementName(CsvSection aSection)
        {
            return aSection[CsvDbExporter.HeaderName];
        }

        private static MeasurementFrameDataType getMeasurementFrameDataType(CsvSection aSection)
        {
            return (MeasurementFrameDataType)Enum.Parse(typeof(MeasurementFrameDataType), aSection[CsvDbImportExportValueConverter.IdMeasurementFrameDataType]);
        }

        /// <summary>
        /// The frame of a measurement (subindex 0) from its header section
        /// </summary>
        private static IMeasurementFrame getHeaderFrame(CsvSection aSection)
        {
            IMeasurementFrameInfo info = new MeasurementFrameInfo(
                new DatasetId(int.Parse(aSection[CsvDbImportExportValueConverter.IdHeaderIndex], CultureInfo.InvariantCulture), 0),
                CsvDbImportExportValueConverter.GetMeasurementTypeOutOfString(aSection[CsvDbImportExportValueConverter.IdHeaderType]),
                int.Parse(aSection[CsvDbImportExportValueConverter.IdHeaderNumberSubs], CultureInfo.InvariantCulture),
                new DeviceInfo(aSection[CsvDbImportExportValueConverter.IdHeaderDeviceName], aSection[CsvDbImportExportValueConverter.IdHeaderDeviceSerial], DateTime.MinValue, string.Empty),
                CsvDbImportExportValueConverter.GetStoringModeOutString(aSection[CsvDbImportExportValueConverter.IdHeaderStoreMode]),
                CsvDbImportExportValueConverter.GetDateOutOfString(aSection[CsvDbImportExportValueConverter.IdHeaderDate], aSection[CsvDbImportExportValueConverter.IdHeaderTime]),
                0,
                true,
                CsvDbImportExportValueConverter.GetYesNoOutOfString(aSection[CsvDbImportExportValueConverter.IdHeaderVoiceCommentAvailable]));
            return new MeasurementFrame(info, getMeasurementFrameDataType(aSection), new Comments(aSection[CsvDbImportExportValueConverter.IdHeaderComment], null), true);
        }

        /// <summary>
        /// The frame of a dataset from its dataset section
        /// </summary>
        private static IMeasurementFrame getDatasetFrame(CsvSection aSection)
        {
            IMeasurementFrameInfo info = new MeasurementFrameInfo(
                new DatasetId(int.Parse(aSection[CsvDbImportExportValueConverter.IdHeaderIndex], CultureInfo.InvariantCulture),
                              int.Parse(aSection[CsvDbImportExportValueConverter.IdSubIndex], CultureInfo.InvariantCulture)),
                CsvDbImportExportValueConverter.GetMeasurementTypeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubType]),
                0,
                new DeviceInfo(CommonStrings.DeviceName,
                               aSection[CsvDbImportExportValueConverter.IdSubDeviceSerial],
                               CsvDbImportExportValueConverter.GetDateOutOfString(aSection[CsvDbImportExportValueConverter.IdSubDeviceCalDate]),
                               aSection[CsvDbImportExportValueConverter.IdSubDeviceFwVersion]),
                CsvDbImportExportValueConverter.GetStoringModeOutString(aSection[CsvDbImportExportValueConverter.IdSubStoreMode]),
                CsvDbImportExportValueConverter.GetDateOutOfString(aSection[CsvDbImportExportValueConverter.IdSubDate], aSection[CsvDbImportExportValueConverter.IdSubTime]),
                0,
                true,
                CsvDbImportExportValueConverter.GetYesNoOutOfString(aSection[CsvDbImportExportValueConverter.IdSubVoiceCommentAvailable]));
            return new MeasurementFrame(info, getMeasurementFrameDataType(aSection), new Comments(aSection[CsvDbImportExportValueConverter.IdSubComment], null), true);
        }

        /// <summary>
        /// The frame of the dataset (subindex 1) of a screenshot
        /// </summary>
        private static IMeasurementFrame getScreenshotFrame(IDatabaseIdxRow aDatabaseIdxRow)
        {
            IMeasurementFrame measurementFrame = aDatabaseIdxRow.MeasurementFrameSubset;
            IMeasurementFrameInfo info = measurementFrame.MeasurementFrameInfo;
            IMeasurementFrameInfo infoDataset = new MeasurementFrameInfo(new DatasetIdLong(new DatasetId(info.DatasetId.Index, 1), info.DoubletIndex, info.StoredAsPartOfMeasurementSet),
                                                                         info.MeasurementType, 0, info.DeviceInfo, info.StoringDate, info.StoringMode, info.VoiceCommentAvailable);
            return new MeasurementFrame(infoDataset, MeasurementFrameDataType.DatasetScreenshot, measurementFrame.Comments, true);
        }

        /// <summary>
        /// The GPS data of a dataset section
        /// </summary>
        private static IDatasetInfo getDatasetInfo(CsvSection aSection)
        {
            if (!aSection.Values.ContainsKey(CsvDbImportExportValueConverter.IdSubGpsFlag))
            {
                return new DatasetInfo(null, false);
            }
            IGps gps = new Gps(CsvDbImportExportValueConverter.GetGpsFlagOutOfString(aSection[CsvDbImportExportValueConverter.IdSubGpsFlag]),
                               CsvDbImportExportValueConverter.GetGpsQualityOutOfString(aSection[CsvDbImportExportValueConverter.IdSubGpsQuality]),
                               CsvDbImportExportValueConverter.GetGpsFixOutOfString(aSection[CsvDbImportExportValueConverter.IdSubGpsFix]),
                               short.Parse(aSection[CsvDbImportExportValueConverter.IdSubGpsSatellites], CultureInfo.InvariantCulture),
                               readAltitude(aSection.StartingWith(CsvDbImportExportValueConverter.IdSubGpsAltitude.TrimEnd()), aSection.Provider),
                               readGpsValue(aSection[CsvDbImportExportValueConverter.IdSubGpsLatitude], aSection.Provider),
                               readGpsValue(aSection[CsvDbImportExportValueConverter.IdSubGpsLongitude], aSection.Provider));
            return new DatasetInfo(gps, true);
        }

        /// <summary>
        /// A latitude or longitude as GpsHelper writes it ("48.512500° N", "48° 30.7500' N",
        /// "48° 30' 45.0" N") in degrees, negative in the south and west
        /// </summary>
        private static double readGpsValue(string aValue, IFormatProvider aProvider)
        {
            string number = @"([0-9]+(?:[.,][0-9]+)?)";
            Match match = Regex.Match(aValue, "^" + number + "°(?:\\s*" + number + "')?(?:\\s*" + number + "\")?\\s*([NSEW])$");
            double value = double.Parse(match.Groups[1].Value, NumberStyles.Float, aProvider);
            if (match.Groups[2].Success)
            {
                value += double.Parse(match.Groups[2].Value, NumberStyles.Float, aProvider) / 60.0;
            }
            if (match.Groups[3].Success)
            {
                value += double.Parse(match.Groups[3].Value, NumberStyles.Float, aProvider) / 3600.0;
            }
            string hemisphere = match.Groups[4].Value;
            return hemisphere == "S" || hemisphere == "W" ? -value : value;
        }

        /// <summary>
        /// An altitude as GpsHelper writes it ("100.0 m", "328.1 ft", "109.4 yd") in metres
        /// </summary>
        private static double readAltitude(string aValue, IFormatProvider aProvider)
        {
            string[] parts = aValue.Trim().Split(' ');
            double altitude = double.Parse(parts[0], NumberStyles.Float, aProvider);
            switch (parts.Length > 1 ? parts[1] : "m")
            {
                case "ft":
                    return altitude / 3.2808399;
                case "yd":
                    return altitude / 1.0936133;
                default:
                    return altitude;
            }
        }

        /// <summary>
        /// The setup that all modes share, from a dataset section
        /// </summary>
        private static ISetupCommon getSetupCommon(CsvSection aSection, IYData aYData)
        {
            CsvSetupCommon setupCommon = new CsvSetupCommon();
            setupCommon.AntennaInfo = getDevicePartInfo(aSection, CsvDbImportExportValueConverter.IdSubAntennaName, CsvDbImportExportValueConverter.IdSubAntennaSerial, CsvDbImportExportValueConverter.IdSubAntennaCalDate);
            setupCommon.AxisDirection = CsvDbImportExportValueConverter.GetAxisDirectionOutOfString(aSection[CsvDbImportExportValueConverter.IdSubAxis]);
            setupCommon.CableInfo = getDevicePartInfo(aSection, CsvDbImportExportValueConverter.IdSubCableName, CsvDbImportExportValueConverter.IdSubCableSerial, CsvDbImportExportValueConverter.IdSubCableCalDate);
            setupCommon.MeasurementRange = aSection.Float(CsvDbImportExportValueConverter.IdSubMeasurementRange);
            setupCommon.MeasurementUnit = CsvDbImportExportValueConverter.GetUnitOutOfString(aSection[CsvDbImportExportValueConverter.IdSubUnit]);
            setupCommon.ServiceTableName = aSection[CsvDbImportExportValueConverter.IdSubServicetableName];
            setupCommon.StandardName = aSection[CsvDbImportExportValueConverter.IdSubStandardName];
            setupCommon.WorldUnit = CsvDbImportExportValueConverter.GetWorldUnitOutOfString(aSection[CsvDbImportExportValueConverter.IdSubWorldUnit]);
            setupCommon.WorldUnitOffset = aSection.Float(CsvDbImportExportValueConverter.IdSubWorldUnitOffset);
            setupCommon.YData = aYData;
            return setupCommon;
        }

        private static IDevicePartInfo getDevicePartInfo(CsvSection aSection, string aIdName, string aIdSerial, string aIdCalDate)
        {
            if (!aSection.Values.ContainsKey(aIdName))
            {
                return null;
            }
            return new DevicePartInfo(aSection[aIdName], aSection[aIdSerial], CsvDbImportExportValueConverter.GetDateOutOfString(aSection[aIdCalDate]));
        }

        /// <summary>
        /// A spectrum dataset from its dataset section
        /// </summary>
        private static ISubMeasurement getSubMeasurementSpectrum(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            IYData yData = new YData(aSection.Float(CsvDbImportExportValueConverter.IdSubYref), aSection.Float(CsvDbImportExportValueConverter.IdSubYRange));
            IAveragingMethod averagingMethod = new AveragingMethod(CsvDbImportExportValueConverter.GetAverageMethodOutOfString(aSection[CsvDbImportExportValueConverter.IdSubAverageMethod]),
                                                                   int.Parse(aSection[CsvDbImportExportValueConverter.IdSubNavg], CultureInfo.InvariantCulture),
                                                                   int.Parse(aSection[CsvDbImportExportValueConverter.IdSubTimeAvg], CultureInfo.InvariantCulture));
            ISetupSpectrum setup = new SetupSpectrum(getSetupCommon(aSection, yData), averagingMethod,
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubFmax),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubFmin),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubRbw),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubVbw),
                                                     CsvDbImportExportValueConverter.GetVbwModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubVbwMode]));

            ITraceCollectionParamsSpectrum traceCollectionParams = new TraceCollectionParamsSpectrum(aSection.Double(CsvDbImportExportValueConverter.IdSubDf),
                                                                                                     long.Parse(aSection[CsvDbImportExportValueConverter.IdSubNoSavg], CultureInfo.InvariantCulture),
                                                                                                     long.Parse(aSection[CsvDbImportExportValueConverter.IdSubAvgProgress], CultureInfo.InvariantCulture),
                                                                                                     uint.Parse(aSection[CsvDbImportExportValueConverter.IdSubSweepCounter], CultureInfo.InvariantCulture),
                                                                                                     long.Parse(aSection[CsvDbImportExportValueConverter.IdSubSweepTime], CultureInfo.InvariantCulture));
            TraceCollectionSpectrum traceCollection = new TraceCollectionSpectrum(traceCollectionParams);

            // table: trace types, overdriven, column header, then one line per frequency
            string[] traceTypes = aSection.Table[0];
            string[] overdriven = aSection.Table[1];
            for (int j = 1; j < traceTypes.Length; j++)
            {
                TraceSpectrum trace = new TraceSpectrum(new TraceParamsSpectrum(CsvDbImportExportValueConverter.GetTraceTypesOutOfString(traceTypes[j]),
                                                                                CsvDbImportExportValueConverter.GetYesNoOutOfString(overdriven[j])));
                for (int i = 3; i < aSection.Table.Count; i++)
                {
                    string[] line = aSection.Table[i];
                    if (j < line.Length && line[j].Length != 0)
                    {
                        trace.Add(new TraceValueSpectrum(float.Parse(line[j], NumberStyles.Float, aSection.Provider)));
                    }
                }
                traceCollection.Add(trace);
            }

            return new SubMeasurementSpectrum(aMeasurementFrame, getDatasetInfo(aSection), setup, traceCollection,
                                              CsvDbImportExportValueConverter.GetYesNoOutOfString(aSection[CsvDbImportExportValueConverter.IdSubOverdriven]));
        }

        /// <summary>
        /// A level recorder dataset from its dataset section
        /// </summary>
        private static ISubMeasurement getSubMeasurementLevelRecorder(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            IYData yData = new YData(aSection.Float(CsvDbImportExportValueConverter.IdSubYref), aSection.Float(CsvDbImportExportValueConverter.IdSubYRange));
            INoiseSuppression noiseSuppression = new NoiseSuppression(CsvDbImportExportValueConverter.GetNoiseCapOutOfString(aSection[CsvDbImportExportValueConverter.IdSubNoiseCap]),
                                                                      int.Parse(aSection[CsvDbImportExportValueConverter.IdSubKNoiseCapFact], CultureInfo.InvariantCulture));
            ISetupLevelRecorder setup = new SetupLevelRecorder(getSetupCommon(aSection, yData),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubFcent),
                                                               noiseSuppression,
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubRbw),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubRMSavgTime),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubVbw),
                                                               CsvDbImportExportValueConverter.GetVbwModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubVbwMode]));

            ITraceCollectionParamsLevelRecorder traceCollectionParams = new TraceCollectionParamsLevelRecorder(long.Parse(aSection[CsvDbImportExportValueConverter.IdSubNoSavg], CultureInfo.InvariantCulture),
                                                                                                               long.Parse(aSection[CsvDbImportExportValueConverter.IdSubAvgProgress], CultureInfo.InvariantCulture),
                                                                                                               uint.Parse(aSection[CsvDbImportExportValueConverter.IdSubSweepCounter], CultureInfo.InvariantCulture));
            TraceCollectionLevelRecorder traceCollection = new TraceCollectionLevelRecorder(traceCollectionParams);

            // table: result types and overdriven (two columns per trace), column header, then
            // one line of value and noise flag per trace for each sample
            string[] traceTypes = aSection.Table[0];
            string[] overdriven = aSection.Table[1];
            for (int j = 1; j + 1 < traceTypes.Length; j += 2)
            {
                TraceLevelRecorder trace = new TraceLevelRecorder(new TraceParamsLevelRecorder(CsvDbImportExportValueConverter.GetTraceTypesOutOfString(traceTypes[j]),
                                                                                               CsvDbImportExportValueConverter.GetYesNoOutOfString(overdriven[j])));
                for (int i = 3; i < aSection.Table.Count; i++)
                {
                    string[] line = aSection.Table[i];
                    if (j + 1 < line.Length && line[j].Length != 0)
                    {
                        trace.Add(new TraceValueLevelRecorder(float.Parse(line[j], NumberStyles.Float, aSection.Provider),
                                                              CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(line[j + 1])));
                    }
                }
                traceCollection.Add(trace);
            }

            return new SubMeasurementLevelRecorder(aMeasurementFrame, getDatasetInfo(aSection), setup, traceCollection,
                                                   CsvDbImportExportValueConverter.GetYesNoOutOfString(aSection[CsvDbImportExportValueConverter.IdSubOverdriven]));
        }

        /// <summary>
        /// The dataset section of a dataset file or of a "file|number" section
        /// </summary>
        private static CsvSection readDatasetSection(string aFilename)
        {
            int sectionNumber = 0;
            string filename = aFilename;
            int tagSeparatorPosition = aFilename.LastIndexOf(TagSeparator);
            if (tagSeparatorPosition >= 0)
            {
                filename = aFilename.Substring(0, tagSeparatorPosition);
                sectionNumber = int.Parse(aFilename.Substring(tagSeparatorPosition + 1), CultureInfo.InvariantCulture);
            }
            List<CsvSection> sections = readSections(filename);
            if (sectionNumber >= sections.Count || sections[sectionNumber].Kind != CsvDbExporter.SectionDataset)
            {
                return null;
            }
            return sections[sectionNumber];
        }

        /// <summary>
        /// The sections of a CSV file. The column separator is the character after the first
        /// "Begin", the number format follows the decimal separator of the "Formats" line.
        /// </summary>
        private static List<CsvSection> readSections(string aFilename)
        {
            List<CsvSection> sections = new List<CsvSection>();
            CsvSection section = null;
            bool isTable = false;
            foreach (string line in File.ReadAllLines(aFilename, Encoding.UTF8))
            {
                if (line.Length <= CsvDbImportExportValueConverter.IdSectionBegin.Length)
                {
                    continue;
                }
                if (section == null)
                {
                    if (!line.StartsWith(CsvDbImportExportValueConverter.IdSectionBegin, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    section = new CsvSection();
                    section.Separator = line[CsvDbImportExportValueConverter.IdSectionBegin.Length];
                    section.Kind = line.Substring(CsvDbImportExportValueConverter.IdSectionBegin.Length + 1);
                    isTable = false;
                    continue;
                }

                string[] fields = line.Split(section.Separator);
                if (fields[0] == CsvDbImportExportValueConverter.IdSectionEnd)
                {
                    sections.Add(section);
                    section = null;
                    continue;
                }
                if (fields[0] == CsvDbImportExportValueConverter.IdSubTraceTyp)
                {
                    isTable = true;
                }
                if (isTable)
                {
                    section.Table.Add(fields);
                    continue;
                }

                string name = fields[0];
                string value = line.Length > name.Length ? line.Substring(name.Length + 1) : string.Empty;
                if (!section.Values.ContainsKey(name))
                {
                    section.Values.Add(name, value);
                }
                if (name == CsvDbImportExportValueConverter.IdFormats)
                {
                    DecimalSeperator decimalSeperator = (DecimalSeperator)Enum.Parse(typeof(DecimalSeperator), fields[1]);
                    section.Provider = Db3006ImportExportFormatProvider.CreateFormatProvider(decimalSeperator);
                }
            }
            return sections;
        }

        #endregion helpers
    }
}
