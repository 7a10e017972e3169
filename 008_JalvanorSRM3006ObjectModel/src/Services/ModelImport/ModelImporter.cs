/*
 * Reads CSV exports back into model objects. readSections splits a file into CsvSection objects: a
 * begin line gives the column separator and the section kind, name/value lines follow, and from
 * the trace type line on every line up to the end line goes into the table. The two listing
 * methods turn header sections into index rows, each mapped to its file, and record a voice
 * comment path per row. The one-file listing also caches the file's sections and gives each row
 * the "file|number" tags of the dataset sections after its header. Parse resolves a file or tag to
 * its dataset section, reading the cache when the file name matches, and hands it to a builder per
 * measurement type; a failure there gives null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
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
            /// <summary>
            /// Text after the separator on the begin line; compared with
            /// CsvDbExporter.SectionHeader and SectionDataset to tell header sections from dataset
            /// sections.
            /// </summary>
            public string Kind;
            /// <summary>
            /// The single character right after the begin id on the begin line; every later line of
            /// this section is split at it.
            /// </summary>
            public char Separator;
            /// <summary>
            /// Set only when a Formats line is read. Until then it is null, so Double, Float, Value
            /// and Frequency parse with the current culture.
            /// </summary>
            public IFormatProvider Provider;
            /// <summary>
            /// Line name mapped to the rest of its line. When a name occurs twice, readSections
            /// keeps the first value.
            /// </summary>
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            /// <summary>
            /// Every line from the trace type line up to the end line, split into cells, so
            /// Table[0] holds the result types and Table[1] the overdriven flags.
            /// </summary>
            public readonly List<string[]> Table = new List<string[]>();
            /// <summary>
            /// The lines without a name before the table (the services of the groups of a
            /// condensed safety evaluation)
            /// </summary>
            public readonly List<string[]> Details = new List<string[]>();

            /// <summary>
            /// Exact name lookup. A missing name throws KeyNotFoundException, which the try blocks
            /// in addItem, Parse and GetScreenshotIdx catch.
            /// </summary>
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
                // Ordinal prefix match, so a line written as the bare name followed by a unit is
                // found by the bare name alone.
                foreach (KeyValuePair<string, string> value in Values)
                {
                    if (value.Key.StartsWith(aName, StringComparison.Ordinal))
                    {
                        return value.Value;
                    }
                }
                // Unlike the indexer this throws ArgumentException, but the catch blocks of the
                // callers take any exception, so both end the same way.
                throw new ArgumentException(aName + " not found");
            }

            public double Double(string aName)
            {
                // NumberStyles.Float allows a sign, a decimal point and an exponent but no
                // thousands separators. The decimal separator comes from Provider.
                return double.Parse(StartingWith(aName), NumberStyles.Float, Provider);
            }

            public float Float(string aName)
            {
                // Same lookup and parsing as Double, but into a float for the setup fields that
                // are held as floats.
                return float.Parse(StartingWith(aName), NumberStyles.Float, Provider);
            }

            public long Long(string aName)
            {
                // Exact name match, not a prefix match. Parsed with the invariant culture because
                // an integer has no decimal separator to depend on.
                return long.Parse(Values[aName], CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// A value of a cell of the table
            /// </summary>
            public float Value(string aCell)
            {
                // An empty cell would throw FormatException here. readTraces checks for empty
                // cells before it asks for a value.
                return float.Parse(aCell, NumberStyles.Float, Provider);
            }

            /// <summary>
            /// A frequency or bandwidth of a cell
            /// </summary>
            public double Frequency(string aCell)
            {
                // Same parsing as Value but in double precision, so large frequencies keep their
                // digits.
                return double.Parse(aCell, NumberStyles.Float, Provider);
            }
        }

        /// <summary>
        /// The common setup read from a dataset section, handed to the setup of the mode (which
        /// copies it)
        /// </summary>
        private class CsvSetupCommon : ISetupCommon
        {
            /// <summary>
            /// Stays null when the section has no antenna name line; see getDevicePartInfo.
            /// </summary>
            public IDevicePartInfo AntennaInfo { get; set; }
            public AxisDirection AxisDirection { get; set; }
            public IDevicePartInfo CableInfo { get; set; }
            /// <summary>
            /// Parsed with the section's decimal format by prefix match, so a name that carries a
            /// unit suffix is still found.
            /// </summary>
            public float MeasurementRange { get; set; }
            public SRMUnit MeasurementUnit { get; set; }
            public string ServiceTableName { get; set; }
            public string StandardName { get; set; }
            public WorldUnit WorldUnit { get; set; }
            public float WorldUnitOffset { get; set; }
            /// <summary>
            /// Holds NaN for both fields when the section has no y range line.
            /// </summary>
            public IYData YData { get; set; }
        }

        #endregion types

        #region fields

        /// <summary>
        /// Joins a file path and a section index into a tag. readDatasetSection splits at the last
        /// '|', so a '|' earlier in the path still parses; for example "export.csv|4" means section
        /// 4 of export.csv.
        /// </summary>
        private const char TagSeparator = '|';
        /// <summary>
        /// Name given to the extra others entry at the end of a safety trace; it is also passed as
        /// the group of that value.
        /// </summary>
        private const string OthersName = "Others";
        /// <summary>
        /// Name given to the total entry, which always ends every safety trace and comes after the
        /// others entry.
        /// </summary>
        private const string TotalName = "Total";

        /// <summary>
        /// The order of the signals in the analog and total lines of the LTE and 5G exports
        /// </summary>
        private static readonly SignalTypes[] SignalOrder =
        {
            SignalTypes.Pss, SignalTypes.Sss, SignalTypes.RsAvg, SignalTypes.RsSum, SignalTypes.RsMax, SignalTypes.Rs0, SignalTypes.Rs1, SignalTypes.Rs2, SignalTypes.Rs3,
            SignalTypes.SssMax, SignalTypes.SssSum, SignalTypes.Sss0, SignalTypes.Sss1, SignalTypes.Sss2, SignalTypes.Sss3, SignalTypes.Sss4, SignalTypes.Sss5, SignalTypes.Sss6, SignalTypes.Sss7
        };

        /// <summary>
        /// Replaced by a new dictionary on each GetItemsListFromSingleFile. A dictionary returned
        /// earlier by GetDataFileTags keeps its old contents.
        /// </summary>
        private IDictionary<IDatabaseIdxRow, string[]> _dataFileTags = new Dictionary<IDatabaseIdxRow, string[]>();
        /// <summary>
        /// The file of the last GetItemsListFromSingleFile and its sections, so that its datasets
        /// are not read again
        /// </summary>
        private string _dataFile;
        /// <summary>
        /// Index positions in this list are the numbers used in the tags. readDatasetSection reads
        /// it instead of the file when the requested file name equals _dataFile as a plain string.
        /// </summary>
        private List<CsvSection> _dataFileSections;
        /// <summary>
        /// Filled by addItem and emptied at the start of each listing. The stored path may not
        /// exist; GetVoiceComment checks that first.
        /// </summary>
        private readonly IDictionary<IDatabaseIdxRow, string> _voiceCommentFiles = new Dictionary<IDatabaseIdxRow, string>();

        #endregion fields

        #region measurements

        /// <summary>
        /// The measurements of a folder: the rows of the header files it holds, with the header
        /// files.
        /// </summary>
        public IDictionary<IDatabaseIdxRow, string> GetItemsListFromFolder(string aFolder)
        {
            // Maps each listed row to its header file path; GetDataFilesToImport derives the
            // dataset file names from these paths.
            IDictionary<IDatabaseIdxRow, string> items = new Dictionary<IDatabaseIdxRow, string>();
            // Rows from an earlier listing must not keep their voice comment paths.
            _voiceCommentFiles.Clear();
            // Only the folder itself is searched, not its subfolders; the pattern matches names
            // ending in the header suffix and the CSV extension.
            string[] headerFiles = Directory.GetFiles(aFolder, "*" + CsvDbExporter.HeaderFileSuffix + CsvDbExporter.CsvFileExtension);
            // A fixed ordinal order makes doublet indices repeatable: of two header files giving
            // equal rows, the one whose name sorts first keeps the lower index.
            Array.Sort(headerFiles, StringComparer.Ordinal);
            foreach (string headerFile in headerFiles)
            {
                List<CsvSection> sections = readSections(headerFile);
                // A header file counts only if it holds exactly one section and that section is a
                // header; any other file is ignored without an error.
                if (sections.Count == 1 && sections[0].Kind == CsvDbExporter.SectionHeader)
                {
                    // The voice comment path replaces the header suffix and extension of the
                    // header file with the voice comment extension.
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
            // Each call builds a new result; nothing from an earlier call is merged in.
            IDictionary<IDatabaseIdxRow, string> items = new Dictionary<IDatabaseIdxRow, string>();
            _dataFileTags = new Dictionary<IDatabaseIdxRow, string[]>();
            // _dataFile is cleared before reading. If readSections throws, no file name matches
            // the cache, so the sections of the earlier file are never handed out.
            _dataFile = null;
            _voiceCommentFiles.Clear();

            // An unreadable file throws out of this method; nothing here catches it.
            List<CsvSection> sections = readSections(aFilename);
            // The cache is set only after the file has been read in full, so _dataFile and
            // _dataFileSections always describe the same file.
            _dataFile = aFilename;
            _dataFileSections = sections;
            // Non-header sections are passed over here but picked up by the inner loop of the
            // header before them.
            for (int i = 0; i < sections.Count; i++)
            {
                if (sections[i].Kind != CsvDbExporter.SectionHeader)
                {
                    continue;
                }
                // Name lookup outside addItem's try block: a header section without the name line
                // makes this method throw. The voice comment is expected next to the CSV file,
                // named after the measurement.
                string voiceCommentFile = Path.Combine(Path.GetDirectoryName(aFilename),
                                                       getMeasurementName(sections[i]) + CsvDbExporter.VoiceCommentFileExtension);
                IDatabaseIdxRow row = addItem(items, sections[i], aFilename, voiceCommentFile);
                // A header whose frame cannot be read gets no row and no tags, so the dataset
                // sections after it cannot be reached through GetDataFileTags.
                if (row == null)
                {
                    continue;
                }

                List<string> tags = new List<string>();
                // Collects the dataset sections up to the next header. Example: sections H, D, D,
                // H, D give the first row the tags "f|1" and "f|2" and the second row "f|4".
                for (int j = i + 1; j < sections.Count && sections[j].Kind != CsvDbExporter.SectionHeader; j++)
                {
                    if (sections[j].Kind == CsvDbExporter.SectionDataset)
                    {
                        // The number is the index in the section list, which readDatasetSection
                        // uses directly, not a subindex read from the section.
                        tags.Add(aFilename + TagSeparator + j.ToString(CultureInfo.InvariantCulture));
                    }
                }
                // Keyed by the same row object that went into items, after any doublet index
                // change, so the caller can look up tags with the rows it got back.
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
            // Builds the expected dataset file name for each subindex of every row and keeps only
            // the names that exist on disk.
            IDictionary<IDatabaseIdxRow, string[]> dataFiles = new Dictionary<IDatabaseIdxRow, string[]>();
            foreach (KeyValuePair<IDatabaseIdxRow, string> headerFile in aHeaderFiles)
            {
                // Removes the header suffix and CSV extension from the header path; the dataset
                // names add "_", the subindex and an extension to this stem.
                string stem = headerFile.Value.Substring(0, headerFile.Value.Length - (CsvDbExporter.HeaderFileSuffix + CsvDbExporter.CsvFileExtension).Length);
                // Screenshot measurements keep their data in image files; every other type in CSV
                // files.
                string extension = headerFile.Key.MeasurementFrameDataTypeAsEnum == MeasurementFrameDataType.DatasetScreenshot
                    ? CsvDbExporter.ScreenshotFileExtension
                    : CsvDbExporter.CsvFileExtension;
                List<string> files = new List<string>();
                // Subindices run from 1 to the row's number of subindices; 0 is the header itself.
                // With three subindices the names are stem_1, stem_2 and stem_3.
                for (int subIndex = 1; subIndex <= headerFile.Key.NumberOfSubindicesAsInt; subIndex++)
                {
                    string file = stem + "_" + subIndex.ToString(CultureInfo.InvariantCulture) + extension;
                    // Files that are missing are skipped, so the array can be shorter than the
                    // number of subindices and an array position is then not its subindex minus
                    // one.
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
            // Returns the field itself, not a copy, so it changes with the next one-file listing
            // only by being replaced.
            return _dataFileTags;
        }

        /// <summary>
        /// The voice comment of a listed measurement, null if it has none
        /// </summary>
        public Stream GetVoiceComment(IDatabaseIdxRow aDatabaseIdxRow)
        {
            // The row must be one handed out by the last listing, since the lookup goes by
            // dictionary key.
            string voiceCommentFile;
            // A row with a recorded path but no file on disk gets null, just like an unknown row.
            if (_voiceCommentFiles.TryGetValue(aDatabaseIdxRow, out voiceCommentFile) && File.Exists(voiceCommentFile))
            {
                // Converting the file into a stream is left to CsvDbImportExportValueConverter.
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
            // Catches any exception from reading, name lookup or value parsing, so a bad file
            // gives null instead of an error.
            try
            {
                // Null when the file or tag does not point to a dataset section, for example a
                // header section or a section number past the end.
                CsvSection section = readDatasetSection(aFilename);
                // Only the frame is read here; the setup and traces are not parsed, so this
                // returns even for types that Parse(string, out IDataset) cannot build.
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
            // Set first so that the early return, a type without a builder and every exception all
            // leave the out value null.
            aDataset = null;
            try
            {
                CsvSection section = readDatasetSection(aFilename);
                if (section == null)
                {
                    return;
                }
                IMeasurementFrame measurementFrame = getDatasetFrame(section);
                // Measurement types without a case here leave the dataset null.
                switch (measurementFrame.MeasurementFrameInfo.MeasurementType)
                {
                    case MeasurementType.Spectrum:
                        aDataset = getSubMeasurementSpectrum(section, measurementFrame);
                        break;
                    case MeasurementType.LevelRecorder:
                        aDataset = getSubMeasurementLevelRecorder(section, measurementFrame);
                        break;
                    case MeasurementType.Scope:
                        aDataset = getSubMeasurementScope(section, measurementFrame);
                        break;
                    case MeasurementType.Umts:
                        aDataset = getSubMeasurementUmts(section, measurementFrame);
                        break;
                    case MeasurementType.Safety:
                        aDataset = getSubMeasurementSafety(section, measurementFrame);
                        break;
                    case MeasurementType.SafetyCon:
                        aDataset = getSubMeasurementSafetyCon(section, measurementFrame);
                        break;
                    // LTE, LTE TDD and 5G share one table layout; the builder picks the setup and
                    // collection types by the type in the frame.
                    case MeasurementType.Lte:
                    case MeasurementType.LteTDD:
                    case MeasurementType.N5G:
                        aDataset = getSubMeasurementLteN5G(section, measurementFrame);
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
            // Built only from the listed row; the image file is not opened.
            return new DatabaseIdxRow(getScreenshotFrame(aDatabaseIdxRow));
        }

        /// <summary>
        /// The screenshot of a listed screenshot, read from its image file
        /// </summary>
        public void GetScreenshotIdx(IDatabaseIdxRow aDatabaseIdxRow, string aFilename, out IDataset aDataset)
        {
            // Set first so that a missing or bad image file leaves null.
            aDataset = null;
            try
            {
                Image image;
                // The whole file is read first, so the image file is not held open after this
                // call.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(aFilename)))
                {
                    // Image.FromStream needs its stream to stay open while the image is in use;
                    // copying it into a new Bitmap gives an image that outlives the disposed
                    // stream.
                    image = new Bitmap(Image.FromStream(stream));
                }
                // A screenshot read from a file carries no GPS data, hence the null GPS and false
                // flag.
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
        /// Adds the row of a header section to the list, if its measurement can be read (a mode
        /// that CsvDbExporter writes, or a screenshot); a second equal row gets the next doublet
        /// index.
        /// </summary>
        private IDatabaseIdxRow addItem(IDictionary<IDatabaseIdxRow, string> aItems, CsvSection aSection, string aFilename, string aVoiceCommentFile)
        {
            // Any field that fails to parse drops just this header; the caller gets null and goes
            // on with the next one.
            try
            {
                DatabaseIdxRow row = new DatabaseIdxRow(getHeaderFrame(aSection));
                // Rows that compare equal get the next doublet index until the key is free. This
                // loop relies on the doublet index being part of row equality. For example, three
                // equal headers get n, n+1 and n+2 in reading order.
                while (aItems.ContainsKey(row))
                {
                    row.DoubletIndexAsInt = row.DoubletIndexAsInt + 1;
                }
                // Stored only after the index is unique, so a second header never overwrites the
                // first.
                aItems[row] = aFilename;
                _voiceCommentFiles[row] = aVoiceCommentFile;
                return row;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same suffix and extension removal as GetDataFilesToImport, then adds the voice
        /// comment extension.
        /// </summary>
        private static string getVoiceCommentFile(string aHeaderFile)
        {
            return aHeaderFile.Substring(0, aHeaderFile.Length - (CsvDbExporter.HeaderFileSuffix + CsvDbExporter.CsvFileExtension).Length) +
                   CsvDbExporter.VoiceCommentFileExtension;
        }

        /// <summary>
        /// Exact match on the name line; a missing line throws KeyNotFoundException.
        /// </summary>
        private static string getMeasurementName(CsvSection aSection)
        {
            return aSection[CsvDbExporter.HeaderName];
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and throws on an unknown name, so the text must match an
        /// enum member exactly.
        /// </summary>
        private static MeasurementFrameDataType getMeasurementFrameDataType(CsvSection aSection)
        {
            return (MeasurementFrameDataType)Enum.Parse(typeof(MeasurementFrameDataType), aSection[CsvDbImportExportValueConverter.IdMeasurementFrameDataType]);
        }

        /// <summary>
        /// The frame of a measurement (subindex 0) from its header section
        /// </summary>
        private static IMeasurementFrame getHeaderFrame(CsvSection aSection)
        {
            // Subindex 0 marks the measurement as a whole. The header has no calibration date or
            // firmware, so DateTime.MinValue and an empty string are used for them.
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
            // Index and subindex both come from the section. The device name is the fixed
            // CommonStrings.DeviceName; serial, calibration date and firmware are read from the
            // file.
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
            // Uses the listed row's frame, so this works without reading any file.
            IMeasurementFrame measurementFrame = aDatabaseIdxRow.MeasurementFrameSubset;
            IMeasurementFrameInfo info = measurementFrame.MeasurementFrameInfo;
            // Keeps the header's index, doublet index and stored-as-part-of-set flag but sets
            // subindex 1, the single dataset a screenshot holds.
            IMeasurementFrameInfo infoDataset = new MeasurementFrameInfo(new DatasetIdLong(new DatasetId(info.DatasetId.Index, 1), info.DoubletIndex, info.StoredAsPartOfMeasurementSet),
                                                                         info.MeasurementType, 0, info.DeviceInfo, info.StoringDate, info.StoringMode, info.VoiceCommentAvailable);
            return new MeasurementFrame(infoDataset, MeasurementFrameDataType.DatasetScreenshot, measurementFrame.Comments, true);
        }

        /// <summary>
        /// The GPS data of a dataset section; without them a GPS without a position, as the
        /// device gives it
        /// </summary>
        private static IDatasetInfo getDatasetInfo(CsvSection aSection)
        {
            // A dataset section written without GPS lines gets flag No and zero coordinates,
            // marked false in the DatasetInfo.
            if (!aSection.Values.ContainsKey(CsvDbImportExportValueConverter.IdSubGpsFlag))
            {
                return new DatasetInfo(new Gps(GPSFlag.No, GPSQuality.GPS, GPSFixData._3D, 0, 0, 0, 0), false);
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
            // Digits with an optional '.' or ',' fraction. The match only finds such a number;
            // parsing uses the section's format.
            string number = @"([0-9]+(?:[.,][0-9]+)?)";
            // Groups: 1 degrees, 2 optional minutes, 3 optional seconds, 4 hemisphere letter. The
            // whole text must match, including the degree sign.
            Match match = Regex.Match(aValue, "^" + number + "°(?:\\s*" + number + "')?(?:\\s*" + number + "\")?\\s*([NSEW])$");
            // When the text does not match, group 1 is empty and this parse throws; the catch in
            // Parse turns that into a null dataset.
            double value = double.Parse(match.Groups[1].Value, NumberStyles.Float, aProvider);
            if (match.Groups[2].Success)
            {
                // Example: "48° 30' 45.0\" N" gives 48 + 30/60 + 45/3600 = 48.5125.
                value += double.Parse(match.Groups[2].Value, NumberStyles.Float, aProvider) / 60.0;
            }
            if (match.Groups[3].Success)
            {
                value += double.Parse(match.Groups[3].Value, NumberStyles.Float, aProvider) / 3600.0;
            }
            string hemisphere = match.Groups[4].Value;
            // South and west become negative; "10° 15' W" gives -10.25.
            return hemisphere == "S" || hemisphere == "W" ? -value : value;
        }

        /// <summary>
        /// An altitude as GpsHelper writes it ("100.0 m", "328.1 ft", "109.4 yd") in metres
        /// </summary>
        private static double readAltitude(string aValue, IFormatProvider aProvider)
        {
            // Splits at single spaces, so the number must be first and the unit second.
            string[] parts = aValue.Trim().Split(' ');
            double altitude = double.Parse(parts[0], NumberStyles.Float, aProvider);
            // No unit part, or a unit other than ft or yd, is taken as metres.
            switch (parts.Length > 1 ? parts[1] : "m")
            {
                case "ft":
                    // There are 3.2808399 feet in a metre: "328.1 ft" gives about 100.0 m.
                    return altitude / 3.2808399;
                case "yd":
                    // There are 1.0936133 yards in a metre: "109.4 yd" gives about 100.0 m.
                    return altitude / 1.0936133;
                default:
                    return altitude;
            }
        }

        /// <summary>
        /// The setup that all modes share, from a dataset section; modes without a y scale get
        /// none (NaN), as from the device
        /// </summary>
        private static ISetupCommon getSetupCommon(CsvSection aSection)
        {
            // Every line read here except the antenna, cable and y range lines must be there, or
            // the lookup throws and the whole dataset fails.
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
            // The y range line decides; when it is there the y reference line must be there as
            // well.
            setupCommon.YData = aSection.Values.ContainsKey(CsvDbImportExportValueConverter.IdSubYRange)
                ? new YData(aSection.Float(CsvDbImportExportValueConverter.IdSubYref), aSection.Float(CsvDbImportExportValueConverter.IdSubYRange))
                : new YData(float.NaN, float.NaN);
            return setupCommon;
        }

        /// <summary>
        /// The name line alone decides whether the part exists; once it does, its serial and
        /// calibration date lines must also be there.
        /// </summary>
        private static IDevicePartInfo getDevicePartInfo(CsvSection aSection, string aIdName, string aIdSerial, string aIdCalDate)
        {
            if (!aSection.Values.ContainsKey(aIdName))
            {
                return null;
            }
            return new DevicePartInfo(aSection[aIdName], aSection[aIdSerial], CsvDbImportExportValueConverter.GetDateOutOfString(aSection[aIdCalDate]));
        }

        private static IAveragingMethod getAveragingMethod(CsvSection aSection)
        {
            // The two counts are read as long and cast to int.
            return new AveragingMethod(CsvDbImportExportValueConverter.GetAverageMethodOutOfString(aSection[CsvDbImportExportValueConverter.IdSubAverageMethod]),
                                       (int)aSection.Long(CsvDbImportExportValueConverter.IdSubNavg),
                                       (int)aSection.Long(CsvDbImportExportValueConverter.IdSubTimeAvg));
        }

        private static INoiseSuppression getNoiseSuppression(CsvSection aSection)
        {
            // The noise suppression setting with its factor, read as long and cast to int.
            return new NoiseSuppression(CsvDbImportExportValueConverter.GetNoiseCapOutOfString(aSection[CsvDbImportExportValueConverter.IdSubNoiseCap]),
                                        (int)aSection.Long(CsvDbImportExportValueConverter.IdSubKNoiseCapFact));
        }

        private static IPowerCorrection getPowerCorrection(CsvSection aSection)
        {
            // The correction mode and factor; the factor is parsed with the section's decimal
            // format.
            return new PowerCorrection(CsvDbImportExportValueConverter.GetCorrectionModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubPwrCorrMode]),
                                       aSection.Float(CsvDbImportExportValueConverter.IdSubPwrCorrFactor));
        }

        private static bool isOverdriven(CsvSection aSection)
        {
            // The dataset-wide overdriven flag, separate from the per-trace flags in Table[1].
            return CsvDbImportExportValueConverter.GetYesNoOutOfString(aSection[CsvDbImportExportValueConverter.IdSubOverdriven]);
        }

        /// <summary>
        /// Adds the traces of the table of a dataset section to a trace collection. Trace j has its
        /// result type and overdriven flag in the first two lines of the table in column
        /// aColumn + j * aWidth (an empty cell repeats the one before it, as the LTE and 5G
        /// exports merge equal neighbours), its values in that column of the lines from aFirstLine
        /// on (an empty cell is no value).
        /// </summary>
        /// <param name="aNewTrace">the trace of number j, result type and overdriven flag</param>
        /// <param name="aNewValue">the value of a line in a column</param>
        private static void readTraces(CsvSection aSection, int aColumn, int aWidth, int aFirstLine, ITraceCollection aTraceCollection,
                                       Func<int, string, bool, ITraceAsValues> aNewTrace, Func<string[], int, ITraceValue> aNewValue)
        {
            // Only the result type line fixes the number of traces; the overdriven line is read at
            // the same columns.
            string[] traceTypes = aSection.Table[0];
            string[] overdriven = aSection.Table[1];
            string traceType = string.Empty;
            string isOverdriven = string.Empty;
            // Integer division gives the trace count. Example: a result type line of 7 cells with
            // aColumn 1 and aWidth 2 gives (7 - 1) / 2 = 3 traces in columns 1, 3 and 5.
            for (int j = 0; j < (traceTypes.Length - aColumn) / aWidth; j++)
            {
                int column = aColumn + j * aWidth;
                // Carries the last non-empty result type over an empty merged cell; the overdriven
                // flag is carried over the same way on the next line.
                traceType = traceTypes[column].Length != 0 ? traceTypes[column] : traceType;
                isOverdriven = overdriven[column].Length != 0 ? overdriven[column] : isOverdriven;
                ITraceAsValues trace = aNewTrace(j, traceType, CsvDbImportExportValueConverter.GetYesNoOutOfString(isOverdriven));
                // Lines shorter than the column and empty cells add no value, so traces in one
                // collection can differ in length.
                for (int i = aFirstLine; i < aSection.Table.Count; i++)
                {
                    string[] line = aSection.Table[i];
                    if (column < line.Length && line[column].Length != 0)
                    {
                        trace.Add(aNewValue(line, column));
                    }
                }
                // Traces are added in column order, so trace j of the collection is column aColumn
                // + j * aWidth.
                aTraceCollection.Add(trace);
            }
        }

        /// <summary>
        /// A spectrum dataset from its dataset section
        /// </summary>
        private static ISubMeasurement getSubMeasurementSpectrum(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            // The frequency and bandwidth lines are found by prefix, so a unit written after the
            // name does not matter.
            ISetupSpectrum setup = new SetupSpectrum(getSetupCommon(aSection), getAveragingMethod(aSection),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubFmax),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubFmin),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubRbw),
                                                     aSection.Double(CsvDbImportExportValueConverter.IdSubVbw),
                                                     CsvDbImportExportValueConverter.GetVbwModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubVbwMode]));

            // The sweep counter is read as long and cast to uint.
            ITraceCollectionParamsSpectrum traceCollectionParams = new TraceCollectionParamsSpectrum(aSection.Double(CsvDbImportExportValueConverter.IdSubDf),
                                                                                                     aSection.Long(CsvDbImportExportValueConverter.IdSubNoSavg),
                                                                                                     aSection.Long(CsvDbImportExportValueConverter.IdSubAvgProgress),
                                                                                                     (uint)aSection.Long(CsvDbImportExportValueConverter.IdSubSweepCounter),
                                                                                                     aSection.Long(CsvDbImportExportValueConverter.IdSubSweepTime));
            // Starts empty; readTraces fills it below with one trace per table column.
            TraceCollectionSpectrum traceCollection = new TraceCollectionSpectrum(traceCollectionParams);

            // table: result types, overdriven, column header, then one line per frequency
            readTraces(aSection, 1, 1, 3, traceCollection,
                       (j, traceType, overdriven) => new TraceSpectrum(new TraceParamsSpectrum(CsvDbImportExportValueConverter.GetTraceOutOfString(traceType), overdriven)),
                       (line, column) => new TraceValueSpectrum(aSection.Value(line[column])));

            // GPS data and the overdriven flag come from the name/value lines, not from the table.
            return new SubMeasurementSpectrum(aMeasurementFrame, getDatasetInfo(aSection), setup, traceCollection, isOverdriven(aSection));
        }

        /// <summary>
        /// A scope dataset from its dataset section (the overdriven flags of its points in time
        /// are not exported)
        /// </summary>
        private static ISubMeasurement getSubMeasurementScope(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            // The trigger start is built from separate date and time lines.
            ITriggerData triggerData = new TriggerData(CsvDbImportExportValueConverter.GetTriggerModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubTriggerMode]),
                                                       aSection.Float(CsvDbImportExportValueConverter.IdSubTriggerLevel),
                                                       aSection.Float(CsvDbImportExportValueConverter.IdSubTriggerDelay),
                                                       CsvDbImportExportValueConverter.GetTriggerEdgeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubTriggerEdge]),
                                                       CsvDbImportExportValueConverter.GetDateOutOfString(aSection[CsvDbImportExportValueConverter.IdSubTriggerStartDate],
                                                                                                          aSection[CsvDbImportExportValueConverter.IdSubTriggerStartTime]),
                                                       aSection.Double(CsvDbImportExportValueConverter.IdSubTimeSpan),
                                                       aSection.Double(CsvDbImportExportValueConverter.IdSubTimeResolution));
            // The trigger data goes into the scope setup rather than into the trace collection.
            ISetupScope setup = new SetupScope(getSetupCommon(aSection),
                                               aSection.Double(CsvDbImportExportValueConverter.IdSubFcent),
                                               aSection.Double(CsvDbImportExportValueConverter.IdSubRbw),
                                               aSection.Double(CsvDbImportExportValueConverter.IdSubVbw),
                                               CsvDbImportExportValueConverter.GetVbwModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubVbwMode]),
                                               triggerData);

            // table: result types, overdriven, column header, then one line per point in time
            TraceCollectionScope traceCollection = new TraceCollectionScope(new TraceCollectionParamsScope(aSection.Table.Count - 3,
                                                                                                           CsvDbImportExportValueConverter.GetaTriggerStateFromString(aSection[CsvDbImportExportValueConverter.IdSubTriggerState])),
                                                                            new List<bool>());
            // The collection was sized as Table.Count - 3 points, the lines after the three head
            // lines. Example: 503 table lines give 500 points. The per-point overdriven list stays
            // empty.
            readTraces(aSection, 1, 1, 3, traceCollection,
                       (j, traceType, overdriven) => new TraceScope(new TraceParamsScope(CsvDbImportExportValueConverter.GetTraceOutOfString(traceType), overdriven)),
                       (line, column) => new TraceValueScope(aSection.Value(line[column])));

            return new SubMeasurementScope(aMeasurementFrame, getDatasetInfo(aSection), setup, traceCollection, isOverdriven(aSection));
        }

        /// <summary>
        /// A level recorder dataset from its dataset section
        /// </summary>
        private static ISubMeasurement getSubMeasurementLevelRecorder(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            // The level recorder setup adds noise suppression and an RMS averaging time to the
            // centre frequency and bandwidths.
            ISetupLevelRecorder setup = new SetupLevelRecorder(getSetupCommon(aSection),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubFcent),
                                                               getNoiseSuppression(aSection),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubRbw),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubRMSavgTime),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubVbw),
                                                               CsvDbImportExportValueConverter.GetVbwModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubVbwMode]));

            // The sweep counter is read as long and cast to uint.
            ITraceCollectionParamsLevelRecorder traceCollectionParams = new TraceCollectionParamsLevelRecorder(aSection.Long(CsvDbImportExportValueConverter.IdSubNoSavg),
                                                                                                               aSection.Long(CsvDbImportExportValueConverter.IdSubAvgProgress),
                                                                                                               (uint)aSection.Long(CsvDbImportExportValueConverter.IdSubSweepCounter));
            // Starts empty; readTraces fills it below with one trace per pair of table columns.
            TraceCollectionLevelRecorder traceCollection = new TraceCollectionLevelRecorder(traceCollectionParams);

            // table: result types and overdriven (two columns per trace), column header, then
            // one line of value and noise flag per trace for each sample
            readTraces(aSection, 1, 2, 3, traceCollection,
                       (j, traceType, overdriven) => new TraceLevelRecorder(new TraceParamsLevelRecorder(CsvDbImportExportValueConverter.GetTraceOutOfString(traceType), overdriven)),
                       (line, column) => new TraceValueLevelRecorder(aSection.Value(line[column]), CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(line[column + 1])));

            // As for the other modes, GPS and the overdriven flag come from the name/value lines.
            return new SubMeasurementLevelRecorder(aMeasurementFrame, getDatasetInfo(aSection), setup, traceCollection, isOverdriven(aSection));
        }

        /// <summary>
        /// A UMTS dataset from its dataset section
        /// </summary>
        private static ISubMeasurement getSubMeasurementUmts(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            // The UMTS setup adds a display mode, a centre frequency, noise suppression and power
            // correction.
            ISetupUmts setup = new SetupUmts(getSetupCommon(aSection), getAveragingMethod(aSection),
                                             CsvDbImportExportValueConverter.GetDisplayOutOfString(aSection[CsvDbImportExportValueConverter.IdSubDisplay]),
                                             aSection.Double(CsvDbImportExportValueConverter.IdSubFcent), getNoiseSuppression(aSection), getPowerCorrection(aSection));

            // table: result types, overdriven, total value, analog value and noise flag, column
            // header, then one line per code: code, selected, one value per trace
            List<string[]> table = aSection.Table;
            List<short> codes = new List<short>();
            List<bool> isSelected = new List<bool>();
            for (int i = 6; i < table.Count; i++)
            {
                // Codes are parsed with the invariant culture and must fit a short, or the dataset
                // fails.
                codes.Add(short.Parse(table[i][0], CultureInfo.InvariantCulture));
                isSelected.Add(CsvDbImportExportValueConverter.GetYesNoOutOfString(table[i][1]));
            }
            // The codes and selected flags go in as lists in line order; the values of each trace
            // follow the same order.
            TraceCollectionUmts traceCollection = new TraceCollectionUmts(new TraceCollectionParamsUmts(aSection.Long(CsvDbImportExportValueConverter.IdSubAvgProgress),
                                                                                                        (uint)aSection.Long(CsvDbImportExportValueConverter.IdSubSweepCounter),
                                                                                                        aSection.Long(CsvDbImportExportValueConverter.IdSubSweepTime)),
                                                                          codes, isSelected);
            readTraces(aSection, 2, 1, 6, traceCollection,
                       (j, traceType, overdriven) => new TraceUmts(new TraceParamsUmts(CsvDbImportExportValueConverter.GetTraceOutOfString(traceType), overdriven),
                                                                   new ValuesUmtsAdditional(CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(table[4][2 + j]),
                                                                                            aSection.Value(table[3][2 + j]), aSection.Value(table[2][2 + j]))),
                       (line, column) => new TraceValueUmts(aSection.Value(line[column])));

            // Returns the UMTS dataset with its GPS data and overdriven flag.
            return new SubMeasurementUmts(aMeasurementFrame, getDatasetInfo(aSection), setup, traceCollection, isOverdriven(aSection));
        }

        /// <summary>
        /// Both safety modes share this setup.
        /// </summary>
        private static ISetupSafety getSetupSafety(CsvSection aSection)
        {
            return new SetupSafety(getSetupCommon(aSection), getAveragingMethod(aSection),
                                   CsvDbImportExportValueConverter.GetDisplayOutOfString(aSection[CsvDbImportExportValueConverter.IdSubDisplay]),
                                   CsvDbImportExportValueConverter.GetDisplayConditionOutOfString(aSection[CsvDbImportExportValueConverter.IdSubDispCond]),
                                   getNoiseSuppression(aSection),
                                   aSection.Double(CsvDbImportExportValueConverter.IdSubRbw),
                                   CsvDbImportExportValueConverter.GetRbwModeOutOfString(aSection[CsvDbImportExportValueConverter.IdSubRbwMode]));
        }

        /// <summary>
        /// The others value is part of the traces of a safety evaluation unless gaps are ignored
        /// </summary>
        private static bool isOthersValueValid(CsvSection aSection)
        {
            // True when the ignoring-gaps line says no.
            return !CsvDbImportExportValueConverter.GetYesNoOutOfString(aSection[CsvDbImportExportValueConverter.IdSubIgnoringGaps]);
        }

        /// <summary>
        /// The service (group) names of the lines of a safety evaluation table, then those of the
        /// others (if valid) and total values
        /// </summary>
        private static List<string> getSafetyNames(CsvSection aSection, int aColumn)
        {
            List<string> names = new List<string>();
            for (int i = 8; i < aSection.Table.Count; i++)
            {
                names.Add(aSection.Table[i][aColumn]);
            }
            if (isOthersValueValid(aSection))
            {
                names.Add(OthersName);
            }
            names.Add(TotalName);
            return names;
        }

        /// <summary>
        /// Adds the traces of a safety evaluation table (condensed or not) to a trace collection.
        /// The table: result types, overdriven, total value and noise flag, others value and noise
        /// flag, number of values, column header, then one line per service (group) with value and
        /// noise flag per trace from aColumn on. Each trace ends with its others value (if valid)
        /// and its total value.
        /// </summary>
        /// <param name="aNewValue">a value from value, noise flag and service group name</param>
        /// <returns>the others value of each trace</returns>
        private static List<ITraceValue> readSafetyTraces(CsvSection aSection, int aColumn, ITraceCollection aTraceCollection,
                                                          Func<TraceTypes, bool, ITraceAsValues> aNewTrace, Func<float, NoiseFlag, string, ITraceValue> aNewValue)
        {
            // Trace cells come in pairs from aColumn on: the value, then the noise flag in the
            // next column. The group name passed for each line is taken from its column 1.
            List<string[]> table = aSection.Table;
            readTraces(aSection, aColumn, 2, 8, aTraceCollection,
                       (j, traceType, overdriven) => aNewTrace(CsvDbImportExportValueConverter.GetTraceOutOfString(traceType), overdriven),
                       (line, column) => aNewValue(aSection.Value(line[column]), CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(line[column + 1]), line[1]));
            // Holds one others value for each trace even when it is not valid, so the sticky
            // others list always matches the trace count.
            List<ITraceValue> others = new List<ITraceValue>();
            for (int j = 0; j < aTraceCollection.Count; j++)
            {
                // Trace j's pair starts here, the same column that readTraces used for it.
                int column = aColumn + 2 * j;
                others.Add(aNewValue(aSection.Value(table[4][column]), CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(table[5][column]), OthersName));
                if (isOthersValueValid(aSection))
                {
                    // Added only when valid, so each trace lines up with getSafetyNames: its
                    // services, then Others if valid, then Total.
                    aTraceCollection[j].Add(others[j]);
                }
                aTraceCollection[j].Add(aNewValue(aSection.Value(table[2][column]), CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(table[3][column]), TotalName));
            }
            return others;
        }

        /// <summary>
        /// A safety evaluation dataset from its dataset section; its table lines begin with the
        /// service (Fmin, Fmax, RBW, name)
        /// </summary>
        private static ISubMeasurement getSubMeasurementSafety(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            // Starts from placeholders with zero frequencies for all names. The loop below
            // replaces the service entries; the Others and Total entries keep their zeros.
            List<IServiceInfo> services = getSafetyNames(aSection, 4).ConvertAll(name => (IServiceInfo)new ServiceInfo(name, 0, 0, 0));
            for (int i = 8; i < aSection.Table.Count; i++)
            {
                string[] line = aSection.Table[i];
                // Columns 1 to 3 hold Fmin, Fmax and RBW, and column 4 the name; the list index is
                // the table line minus 8.
                services[i - 8] = new ServiceInfo(line[4], aSection.Frequency(line[1]), aSection.Frequency(line[2]), aSection.Frequency(line[3]));
            }
            // Whether the others value is valid is read here as well as in getSafetyNames and
            // readSafetyTraces; all three read the same line.
            TraceCollectionSafety traceCollection = new TraceCollectionSafety(new TraceCollectionParamsSafety(aSection.Long(CsvDbImportExportValueConverter.IdSubNoSavg),
                                                                                                              aSection.Long(CsvDbImportExportValueConverter.IdSubAvgProgress),
                                                                                                              (uint)aSection.Long(CsvDbImportExportValueConverter.IdSubSweepCounter),
                                                                                                              aSection.Long(CsvDbImportExportValueConverter.IdSubSweepTime)),
                                                                              isOthersValueValid(aSection), services);
            // Trace columns start at 5, after the four service columns. The group name is not used
            // for the plain safety values.
            traceCollection.OthersValuesSticky = readSafetyTraces(aSection, 5, traceCollection,
                                                                  (traceType, overdriven) => new TraceSafety(new TraceParamsSafety(traceType, overdriven)),
                                                                  (value, noiseFlag, group) => new TraceValueSafety(value, noiseFlag))
                .Cast<ITraceValueSafety>().ToList();
            // The setup is read by getSetupSafety, which both safety modes share.
            return new SubMeasurementSafety(aMeasurementFrame, getDatasetInfo(aSection), getSetupSafety(aSection), traceCollection, isOverdriven(aSection));
        }

        /// <summary>
        /// A condensed safety evaluation dataset from its dataset section; its table lines begin
        /// with the service group name, the services of the groups are the detail lines (name,
        /// RBW, Fmin, Fmax, group index)
        /// </summary>
        private static ISubMeasurement getSubMeasurementSafetyCon(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            // Each detail line gives the group index in column 5 and the service name, RBW, Fmin
            // and Fmax in columns 1 to 4. They go to ServiceInfo in the same name, Fmin, Fmax, RBW
            // order as in getSubMeasurementSafety.
            List<IServiceInfoOfServiceWithinGroup> groupOfServices = aSection.Details.ConvertAll(
                line => (IServiceInfoOfServiceWithinGroup)new ServiceInfoOfServiceWithinGroup(int.Parse(line[5], CultureInfo.InvariantCulture),
                                                                                               new ServiceInfo(line[1], aSection.Frequency(line[3]), aSection.Frequency(line[4]), aSection.Frequency(line[2]))));
            // The group names for the lines come from column 1 of the table, followed by Others
            // and Total.
            TraceCollectionSafetyCon traceCollection = new TraceCollectionSafetyCon(new TraceCollectionParamsSafetyCon(groupOfServices,
                                                                                                                       aSection.Long(CsvDbImportExportValueConverter.IdSubNoSavg),
                                                                                                                       aSection.Long(CsvDbImportExportValueConverter.IdSubAvgProgress),
                                                                                                                       (uint)aSection.Long(CsvDbImportExportValueConverter.IdSubSweepCounter),
                                                                                                                       aSection.Long(CsvDbImportExportValueConverter.IdSubSweepTime)),
                                                                                    isOthersValueValid(aSection), getSafetyNames(aSection, 1));
            // Trace columns start at 2, after the group name. Each value keeps the name of its
            // group, or Others or Total.
            traceCollection.OthersValuesSticky = readSafetyTraces(aSection, 2, traceCollection,
                                                                  (traceType, overdriven) => new TraceSafetyCon(new TraceParamsSafetyCon(traceType, overdriven)),
                                                                  (value, noiseFlag, group) => new TraceValueSafetyCon(value, noiseFlag, group))
                .Cast<ITraceValueSafetyCon>().ToList();
            // Returns the condensed dataset with the shared safety setup.
            return new SubMeasurementSafetyCon(aMeasurementFrame, getDatasetInfo(aSection), getSetupSafety(aSection), traceCollection, isOverdriven(aSection));
        }

        /// <summary>
        /// An LTE, LTE TDD or 5G NR dataset from its dataset section. The table: result types,
        /// overdriven, analog value and noise flag, signals, signal selected, total value, number
        /// of values, column header, then one line per cell (id, antennas or SSSs, selected, one
        /// value per trace); the trace cells begin in column 4. Signals and selected end with a
        /// separator (LTE TDD writes them one cell further right). Analog values and totals are
        /// written in the order of the result types, within one in the order of the signals; an
        /// analog value is written once per result type.
        /// </summary>
        private static ISubMeasurement getSubMeasurementLteN5G(CsvSection aSection, IMeasurementFrame aMeasurementFrame)
        {
            MeasurementType measurementType = aMeasurementFrame.MeasurementFrameInfo.MeasurementType;
            List<string[]> table = aSection.Table;
            // The first four cells of each line are the label, id, antennas or SSSs, and selected
            // columns; the rest are traces.
            int count = table[0].Length - 4;
            // The signals line ends with an empty cell after the last separator, so the count
            // signal cells sit just before it. Example: 6 traces and 11 cells give column 4; LTE
            // TDD writes one cell more, 12 cells, giving column 5.
            int signalColumn = table[4].Length - 1 - count;
            TraceTypes[] traceTypes = new TraceTypes[count];
            string resultType = string.Empty;
            for (int j = 0; j < count; j++)
            {
                // Result type cells are merged like in readTraces, so an empty cell carries the
                // one before it.
                resultType = table[0][4 + j].Length != 0 ? table[0][4 + j] : resultType;
                // The trace type is looked up from the signal name followed by the result type
                // text.
                traceTypes[j] = CsvDbImportExportValueConverter.GetTraceTypesOutOfString(table[4][signalColumn + j] + resultType);
            }
            // order[k] is the trace written at position k of the analog and total lines. OrderBy
            // is stable, so traces equal on both keys keep their column order; a signal not in
            // SignalOrder gets -1 and sorts first.
            int[] order = Enumerable.Range(0, count).OrderBy(j => (int)traceTypes[j].GetTraceSeriesType())
                                    .ThenBy(j => Array.IndexOf(SignalOrder, SignalTypeAccess.GetSignalType(traceTypes[j]))).ToArray();
            float[] analog = new float[count];
            NoiseFlag[] analogNoiseFlag = new NoiseFlag[count];
            for (int k = 0; k < count; k++)
            {
                // Analog values are written once per result type, so an empty cell means the same
                // value as the trace written before it.
                bool written = table[2][4 + k].Length != 0;
                // Example: two result types with two signals each and the analog line "x, , y, "
                // give x to both traces of the first result type and y to both of the second. The
                // first cell must be written, since an empty one would read order[-1] and throw.
                analog[order[k]] = written ? aSection.Value(table[2][4 + k]) : analog[order[k - 1]];
                analogNoiseFlag[order[k]] = written ? CsvDbImportExportValueConverter.GetNoiseFlagOutOfString(table[3][4 + k]) : analogNoiseFlag[order[k - 1]];
            }

            List<short> cellIds = new List<short>();
            List<short> antennas = new List<short>();
            List<bool> isSelected = new List<bool>();
            for (int i = 9; i < table.Count; i++)
            {
                // Column 1 holds the cell id, column 2 the antennas (or SSSs), column 3 the
                // selected flag; ids and antennas must fit a short.
                cellIds.Add(short.Parse(table[i][1], CultureInfo.InvariantCulture));
                antennas.Add(short.Parse(table[i][2], CultureInfo.InvariantCulture));
                isSelected.Add(CsvDbImportExportValueConverter.GetYesNoOutOfString(table[i][3]));
            }
            long averageProgress = aSection.Long(CsvDbImportExportValueConverter.IdSubAvgProgress);
            uint sweepCounter = (uint)aSection.Long(CsvDbImportExportValueConverter.IdSubSweepCounter);
            long sweepTime = aSection.Long(CsvDbImportExportValueConverter.IdSubSweepTime);
            bool n5G = measurementType == MeasurementType.N5G;
            // 5G gets its own collection type. LTE and LTE TDD share the LTE collection, which the
            // switch below casts back to ITraceCollectionLte.
            ITraceCollection traceCollection = n5G
                ? (ITraceCollection)new TraceCollectionN5G(new TraceCollectionParamsN5G(averageProgress, sweepCounter, sweepTime), cellIds, isSelected, antennas)
                : new TraceCollectionLte(new TraceCollectionParamsLte(averageProgress, sweepCounter, sweepTime), cellIds, isSelected, antennas);
            readTraces(aSection, 4, 1, 9, traceCollection,
                       (j, traceType, overdriven) =>
                       {
                           SignalTypes signal = SignalTypeAccess.GetSignalType(traceTypes[j]);
                           // An empty selected cell counts as not selected.
                           bool selected = table[5][signalColumn + j].Length != 0 && CsvDbImportExportValueConverter.GetYesNoOutOfString(table[5][signalColumn + j]);
                           // Totals are written in sort order, so Array.IndexOf(order, j) turns
                           // trace j back into its written position. Example: order [2, 0, 1] puts
                           // trace 0's total in column 4 + 1.
                           float total = aSection.Value(table[6][4 + Array.IndexOf(order, j)]);
                           return n5G
                               ? (ITraceAsValues)new TraceN5G(new TraceParamsN5G(traceTypes[j], overdriven), signal, selected, new ValuesAdditionalN5G(analogNoiseFlag[j], analog[j], total))
                               : new TraceLte(new TraceParamsLte(traceTypes[j], overdriven), signal, selected, new ValuesLteAdditional(analogNoiseFlag[j], analog[j], total));
                       },
                       (line, column) => n5G ? (ITraceValue)new TraceValueN5G(aSection.Value(line[column])) : new TraceValueLte(aSection.Value(line[column])));

            // The signals-used count is read as long and cast to int.
            int signalsUsed = (int)aSection.Long(CsvDbImportExportValueConverter.IdSubSignalsUsedTraces);
            double fcent = aSection.Double(CsvDbImportExportValueConverter.IdSubFcent);
            // Parse sends only N5G, LteTDD and Lte here, so the default case is reached only for
            // Lte.
            switch (measurementType)
            {
                case MeasurementType.N5G:
                    // 5G adds a subcarrier spacing and a sensitivity, and has no cell sync, cyclic
                    // prefix or power correction.
                    ISetupN5G setupN5G = new SetupN5G(getSetupCommon(aSection), getAveragingMethod(aSection), fcent, getNoiseSuppression(aSection),
                                                      aSection.Double(CsvDbImportExportValueConverter.IdSubScs),
                                                      CsvDbImportExportValueConverter.GetSensitivityOutOfString(aSection[CsvDbImportExportValueConverter.IdSubSensitivity]));
                    return new SubMeasurementN5G(aMeasurementFrame, getDatasetInfo(aSection), setupN5G, (ITraceCollectionN5G)traceCollection, isOverdriven(aSection), signalsUsed);
                case MeasurementType.LteTDD:
                    // LTE TDD has the same setup as LTE plus its up/down link configuration text.
                    ISetupLteTDD setupLteTDD = new SetupLteTDD(getSetupCommon(aSection), getAveragingMethod(aSection),
                                                               CsvDbImportExportValueConverter.GetCellSyncOutOfString(aSection[CsvDbImportExportValueConverter.IdSubCellSync]),
                                                               CsvDbImportExportValueConverter.GetCpLengthOutOfString(aSection[CsvDbImportExportValueConverter.IdSubCPLength]),
                                                               fcent, getNoiseSuppression(aSection), getPowerCorrection(aSection),
                                                               aSection.Double(CsvDbImportExportValueConverter.IdSubCbw),
                                                               aSection[CsvDbImportExportValueConverter.IdUpDownLinkConfig]);
                    return new SubMeasurementLteTDD(aMeasurementFrame, getDatasetInfo(aSection), setupLteTDD, (ITraceCollectionLte)traceCollection, isOverdriven(aSection), signalsUsed);
                default:
                    // Plain LTE setup: cell sync, cyclic prefix, centre frequency, noise
                    // suppression, power correction and channel bandwidth.
                    ISetupLte setupLte = new SetupLte(getSetupCommon(aSection), getAveragingMethod(aSection),
                                                      CsvDbImportExportValueConverter.GetCellSyncOutOfString(aSection[CsvDbImportExportValueConverter.IdSubCellSync]),
                                                      CsvDbImportExportValueConverter.GetCpLengthOutOfString(aSection[CsvDbImportExportValueConverter.IdSubCPLength]),
                                                      fcent, getNoiseSuppression(aSection), getPowerCorrection(aSection),
                                                      aSection.Double(CsvDbImportExportValueConverter.IdSubCbw));
                    return new SubMeasurementLte(aMeasurementFrame, getDatasetInfo(aSection), setupLte, (ITraceCollectionLte)traceCollection, isOverdriven(aSection), signalsUsed);
            }
        }

        /// <summary>
        /// The dataset section of a dataset file or of a "file|number" section
        /// </summary>
        private CsvSection readDatasetSection(string aFilename)
        {
            // Without a tag the section index is 0, so a dataset file must start with its dataset
            // section.
            int sectionNumber = 0;
            string filename = aFilename;
            int tagSeparatorPosition = aFilename.LastIndexOf(TagSeparator);
            if (tagSeparatorPosition >= 0)
            {
                filename = aFilename.Substring(0, tagSeparatorPosition);
                // Everything after the last '|' must be an integer, or this throws and the
                // caller's catch returns null.
                sectionNumber = int.Parse(aFilename.Substring(tagSeparatorPosition + 1), CultureInfo.InvariantCulture);
            }
            // The file of the last one-file listing is read from the cache, so the many tags of
            // one file do not each read it again.
            List<CsvSection> sections = filename == _dataFile ? _dataFileSections : readSections(filename);
            // A number past the last section, or one that points at a non-dataset section, gives
            // null rather than an exception.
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
            // Parsing of values is left to the builders, so a Formats line anywhere in the section
            // applies to all its numbers.
            List<CsvSection> sections = new List<CsvSection>();
            CsvSection section = null;
            bool isTable = false;
            // The whole file is read as UTF-8 in one go; a missing file throws to the caller.
            foreach (string line in File.ReadAllLines(aFilename, Encoding.UTF8))
            {
                // Empty lines and any line no longer than the begin id are skipped, inside a
                // section as well as outside it.
                if (line.Length <= CsvDbImportExportValueConverter.IdSectionBegin.Length)
                {
                    continue;
                }
                // Outside a section, every line up to the next begin line is ignored.
                if (section == null)
                {
                    if (!line.StartsWith(CsvDbImportExportValueConverter.IdSectionBegin, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    section = new CsvSection();
                    // The character right after the begin id becomes the separator, and the rest
                    // of the line the kind, so the begin line is "Begin", the separator, then the
                    // kind.
                    section.Separator = line[CsvDbImportExportValueConverter.IdSectionBegin.Length];
                    section.Kind = line.Substring(CsvDbImportExportValueConverter.IdSectionBegin.Length + 1);
                    // Each section starts in name/value mode; only its own trace type line
                    // switches it to the table.
                    isTable = false;
                    continue;
                }

                // Split at the section's separator; a line without one gives a single field.
                string[] fields = line.Split(section.Separator);
                // Only a complete section is kept: a section with no end line before the file ends
                // is dropped.
                if (fields[0] == CsvDbImportExportValueConverter.IdSectionEnd)
                {
                    sections.Add(section);
                    section = null;
                    continue;
                }
                // The trace type line itself is the first table line, so Table[0] is always the
                // result type line.
                if (fields[0] == CsvDbImportExportValueConverter.IdSubTraceTyp)
                {
                    isTable = true;
                }
                if (isTable)
                {
                    // Once in table mode every line goes to the table, including lines with an
                    // empty first cell.
                    section.Table.Add(fields);
                    continue;
                }

                string name = fields[0];
                // An empty name before the table marks a detail line, such as the service lines of
                // a condensed safety evaluation.
                if (name.Length == 0)
                {
                    section.Details.Add(fields);
                    continue;
                }
                // The value is the rest of the line after the name and one separator, so a value
                // containing the separator is kept whole.
                string value = line.Length > name.Length ? line.Substring(name.Length + 1) : string.Empty;
                // The first line with a name wins; later lines with the same name are ignored.
                if (!section.Values.ContainsKey(name))
                {
                    section.Values.Add(name, value);
                }
                if (name == CsvDbImportExportValueConverter.IdFormats)
                {
                    // The second field must name a DecimalSeperator member exactly, or Enum.Parse
                    // throws and the whole file fails to read.
                    DecimalSeperator decimalSeperator = (DecimalSeperator)Enum.Parse(typeof(DecimalSeperator), fields[1]);
                    section.Provider = Db3006ImportExportFormatProvider.CreateFormatProvider(decimalSeperator);
                }
            }
            return sections;
        }

        #endregion helpers
    }
}
