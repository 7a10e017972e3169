/*
 * Writes a measurement database as CSV sections, using a separator, decimal provider, GPS and
 * date/time formats that are fixed when the exporter is constructed. The caller writes a
 * measurement's header with CreateHeader and each dataset with ExportMeasurements; it uses
 * CreateErrorFile for a dataset that failed and ExportScreenshot for screenshots.
 * ExportMeasurements picks a mode strategy by measurement type and puts general lines, common
 * setup lines and the strategy's three blocks into one body. Every body passes through
 * writeSection, which wraps it in Begin, version and formats lines. writeSection then either
 * creates a file per section or appends it to the one file. In one-file mode the section order in
 * the file is the order of the caller's calls.
 */
using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.ModelCsv;

namespace Jalvanor.SRM3006.ObjectModel.Services.ExportDatabase
{
    /// <summary>
    /// Writes datasets as CSV text. A measurement gives a header section and one dataset section
    /// per dataset; each section runs from "Begin" to "End" and holds one "name, value" line per
    /// item (the mode's traces as a table). In folder mode each section is a file of its own
    /// ("&lt;measurement&gt;_Header.csv", "&lt;measurement&gt;_&lt;subindex&gt;.csv"), otherwise
    /// all sections go one after the other into the one file. A voice comment is written beside
    /// them as "&lt;measurement&gt;.wav", a screenshot (folder mode only) as
    /// "&lt;measurement&gt;_1.png" with its header.
    /// </summary>
    public class CsvDbExporter
    {
        #region fields

        /// <summary>
        /// Section names written after the Begin and End ids; SectionError also ends the error file
        /// name.
        /// </summary>
        internal const string SectionHeader = "Header";
        internal const string SectionDataset = "Dataset";
        internal const string SectionError = "Error";
        /// <summary>
        /// Appended to the name stem to form the header file name.
        /// </summary>
        internal const string HeaderFileSuffix = "_Header";
        /// <summary>
        /// Name of the line of a header section that holds the file name stem of the measurement
        /// </summary>
        internal const string HeaderName = "Name";
        internal const string CsvFileExtension = ".csv";
        internal const string ScreenshotFileExtension = ".png";
        internal const string VoiceCommentFileExtension = ".wav";
        /// <summary>
        /// Put before the name stem of a screenshot frame by getMeasurementName.
        /// </summary>
        internal const string ScreenshotPrefix = "S";
        /// <summary>
        /// Format version written in the second line of every section.
        /// </summary>
        internal const string Version = "1.1.0";

        /// <summary>
        /// These five format settings are written as text into each section's formats line, and the
        /// GPS ones are also passed to the GPS writers.
        /// </summary>
        private readonly DecimalSeperator _decSep;
        private readonly GPSAltitude _gpsAltitude;
        private readonly GPSFormat _gpsFormat;
        private readonly SRMDateFormat _dateFormat;
        private readonly TimeFormat _timeFormat;
        /// <summary>
        /// When true, the folder argument of every public method is the path of the single output
        /// file.
        /// </summary>
        private readonly bool _oneFile;
        private readonly string _sep;
        private readonly IFormatProvider _provider;

        #endregion fields

        #region constructors

        /// <param name="colSep">column separator</param>
        /// <param name="decSep">decimal separator of the values</param>
        /// <param name="gpsAltitude">unit of the GPS altitude</param>
        /// <param name="gpsFormat">format of the GPS latitude and longitude</param>
        /// <param name="dateFormat">format of the dates</param>
        /// <param name="timeFormat">format of the times</param>
        /// <param name="oneFile">all into one file (the folder given to the functions is then
        /// that file)</param>
        public CsvDbExporter(ColumnSeperator colSep, DecimalSeperator decSep, GPSAltitude gpsAltitude, GPSFormat gpsFormat,
                             SRMDateFormat dateFormat, TimeFormat timeFormat, bool oneFile)
        {
            _decSep = decSep;
            _gpsAltitude = gpsAltitude;
            _gpsFormat = gpsFormat;
            _dateFormat = dateFormat;
            _timeFormat = timeFormat;
            _oneFile = oneFile;
            _sep = Db3006ImportExportFormatProvider.GetSeperatorString(colSep);
            _provider = Db3006ImportExportFormatProvider.CreateFormatProvider(decSep);
            // This is a static call, so the date and time format it sets is not held by this
            // instance; the date and time strings below come from converter methods that take no
            // provider argument.
            CsvDbImportExportValueConverter.setExportProvider(SRMUserSettings.CreateDateTimeFormatProvider(dateFormat, timeFormat));
        }

        #endregion constructors

        #region functions

        /// <summary>
        /// Writes the header section of a measurement and its voice comment.
        /// </summary>
        /// <param name="headerFrame">the frame of the measurement (subindex 0)</param>
        /// <param name="gpsDataAvailable">its datasets hold a GPS position</param>
        /// <param name="folder">the folder (or the file in one-file mode)</param>
        /// <param name="dataset">its first dataset</param>
        public void CreateHeader(IMeasurementFrame headerFrame, bool gpsDataAvailable, string folder, IDataset dataset)
        {
            IMeasurementFrameInfo info = headerFrame.MeasurementFrameInfo;
            var s = new StringBuilder();
            // The header takes its subindex count from the frame info and the GPS flag from the
            // caller.
            appendHeaderLines(s, headerFrame, info.NumberOfSubindices, gpsDataAvailable);
            // For a measurement with index 12 and doublet index 0, the file is "12_0_Header.csv".
            writeSection(folder, getMeasurementName(headerFrame) + HeaderFileSuffix, SectionHeader, s);

            // Either a missing Comments object or a missing stream means no .wav is written.
            Stream voiceComment = headerFrame.Comments == null ? null : headerFrame.Comments.VoiceComment;
            if (voiceComment != null)
            {
                // CopyTo copies from the current position, so rewinding writes the whole comment
                // even if the stream was read before.
                voiceComment.Seek(0, SeekOrigin.Begin);
                // In one-file mode the .wav goes into the directory of that file; File.Create
                // replaces an existing file of the same name.
                using (FileStream fs = File.Create(Path.Combine(getFolder(folder), getMeasurementName(headerFrame) + VoiceCommentFileExtension)))
                {
                    voiceComment.CopyTo(fs);
                }
            }
        }

        /// <summary>
        /// Writes the dataset section of a dataset: its general information, its common setup and
        /// the part of its mode.
        /// </summary>
        /// <returns>false if it could not be written</returns>
        public bool ExportMeasurements(ISubMeasurement subMeasurement, ITraceCollectionAccess traceCollectionAccess, string folder,
                                       IMeasurementFrame measurementFrame, IMeasurementFrame headerFrame)
        {
            // Any exception, including one thrown while writing the file, turns into false;
            // nothing is thrown to the caller.
            try
            {
                // A measurement type without a strategy returns false before any text is built or
                // written.
                ICsvDbModeSpecificExporterStrategy strategy = getStrategy(subMeasurement.DatasetHeader.MeasurementType);
                if (strategy == null)
                {
                    return false;
                }

                var s = new StringBuilder();
                // General lines come first, followed by the mode blocks in the fixed order setup,
                // common trace, trace table.
                appendDatasetLines(s, subMeasurement, measurementFrame);

                string setupModeSpecific, traceCommon, traceSpecific;
                // The || chain stops at the first failing block, and since the section is written
                // only afterwards, a failed dataset leaves no partial section.
                if (!strategy.GetSetupModeSpecificCsvOutput(subMeasurement, out setupModeSpecific) ||
                    !strategy.GetTraceCommonCsvOutput(subMeasurement, out traceCommon) ||
                    !strategy.GetTraceSpecificCsvOutput(subMeasurement, traceCollectionAccess, out traceSpecific))
                {
                    return false;
                }
                s.Append(setupModeSpecific);
                s.Append(traceCommon);
                s.Append(traceSpecific);

                // Without a header frame, the stem comes from the dataset's own frame; for
                // example, stem "12_0" and subindex 3 give "12_0_3.csv".
                writeSection(folder, getMeasurementName(headerFrame ?? measurementFrame) + "_" +
                                     measurementFrame.MeasurementFrameInfo.DatasetId.SubIndex.ToString(CultureInfo.InvariantCulture), SectionDataset, s);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a screenshot as image file with its header section (folder mode).
        /// </summary>
        /// <returns>false if it could not be written</returns>
        public bool ExportScreenshot(IScreenshot screenshot, string folder, IMeasurementFrame measurementFrame)
        {
            try
            {
                var s = new StringBuilder();
                // A screenshot header always states one subindex and no GPS data.
                appendHeaderLines(s, measurementFrame, 1, false);
                string name = getMeasurementName(measurementFrame);
                writeSection(folder, name + HeaderFileSuffix, SectionHeader, s);
                // The image name is the stem plus "_1.png", placed directly in the folder
                // argument.
                screenshot.ScreenshotImage.Save(Path.Combine(folder, name + "_1" + ScreenshotFileExtension), ImageFormat.Png);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the error section of a dataset that could not be exported.
        /// </summary>
        public void CreateErrorFile(string folder, IMeasurementFrame measurementFrame)
        {
            var s = new StringBuilder();
            // The error section holds only the index, the subindex and the error flag set to yes.
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderIndex, measurementFrame.MeasurementFrameInfo.DatasetId.Index.ToString(CultureInfo.InvariantCulture));
            appendLine(s, CsvDbImportExportValueConverter.IdSubIndex, measurementFrame.MeasurementFrameInfo.DatasetId.SubIndex.ToString(CultureInfo.InvariantCulture));
            appendLine(s, CsvDbImportExportValueConverter.IdError, CsvDbImportExportValueConverter.GetYesNoString(true));
            // For stem "12_0" and subindex 3 the file is "12_0_3_Error.csv"; in one-file mode it
            // is appended instead.
            writeSection(folder, getMeasurementName(measurementFrame) + "_" +
                                 measurementFrame.MeasurementFrameInfo.DatasetId.SubIndex.ToString(CultureInfo.InvariantCulture) + "_" + SectionError,
                         SectionError, s);
        }

        #endregion functions

        #region helpers

        /// <summary>
        /// The file name stem of a measurement: "S" for a screenshot, its index and doublet index.
        /// </summary>
        internal static string getMeasurementName(IMeasurementFrame aMeasurementFrame)
        {
            // A screenshot frame with index 7 and doublet index 2 gives "S7_2", any other frame
            // type gives "7_2"; invariant culture keeps the digits independent of the user's
            // culture.
            return (aMeasurementFrame.MeasurementFrameDataType == MeasurementFrameDataType.DatasetScreenshot ? ScreenshotPrefix : string.Empty) +
                   aMeasurementFrame.MeasurementFrameInfo.DatasetId.Index.ToString(CultureInfo.InvariantCulture) + "_" +
                   aMeasurementFrame.MeasurementFrameInfo.DoubletIndex.ToString(CultureInfo.InvariantCulture);
        }

        private ICsvDbModeSpecificExporterStrategy getStrategy(MeasurementType aMeasurementType)
        {
            // A new strategy is built per call with the exporter's separator and provider; types
            // without a case give null, which ExportMeasurements reports as false.
            switch (aMeasurementType)
            {
                case MeasurementType.LevelRecorder:
                    return new CsvDbExportLevelRecorderStrategy(_sep, _provider);
                case MeasurementType.Lte:
                    return new CsvDbExportLteStrategy(_sep, _provider);
                case MeasurementType.LteTDD:
                    return new CsvDbExportLteTDDStrategy(_sep, _provider);
                case MeasurementType.N5G:
                    return new CsvDbExportN5GStrategy(_sep, _provider);
                case MeasurementType.Safety:
                    return new CsvDbExportSafetyStrategy(_sep, _provider);
                case MeasurementType.SafetyCon:
                    return new CsvDbExportSafetyCondensedStrategy(_sep, _provider);
                case MeasurementType.Scope:
                    return new CsvDbExportScopeStrategy(_sep, _provider);
                case MeasurementType.Spectrum:
                    return new CsvDbExportSpectrumStrategy(_sep, _provider);
                case MeasurementType.Umts:
                    return new CsvDbExportUmtsStrategy(_sep, _provider);
                default:
                    return null;
            }
        }

        private void appendHeaderLines(StringBuilder s, IMeasurementFrame aMeasurementFrame, int aNumberOfSubindices, bool aGpsDataAvailable)
        {
            IMeasurementFrameInfo info = aMeasurementFrame.MeasurementFrameInfo;
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderIndex, info.DatasetId.Index.ToString(CultureInfo.InvariantCulture));
            // This line stores the file name stem, so the header names its own files.
            appendLine(s, HeaderName, getMeasurementName(aMeasurementFrame));
            appendLine(s, CsvDbImportExportValueConverter.IdMeasurementFrameDataType, aMeasurementFrame.MeasurementFrameDataType.ToString());
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderNumberSubs, aNumberOfSubindices.ToString(CultureInfo.InvariantCulture));
            // A missing device info gives empty name and serial values instead of leaving the
            // lines out, so the line set stays fixed.
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderDeviceName, info.DeviceInfo == null ? string.Empty : info.DeviceInfo.Name);
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderDeviceSerial, info.DeviceInfo == null ? string.Empty : info.DeviceInfo.SerialNumber);
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderType, CsvDbImportExportValueConverter.GetMeasurementTypeString(info.MeasurementType));
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderStoreMode, CsvDbImportExportValueConverter.GetStoringModeString(info.StoringMode));
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderDate, CsvDbImportExportValueConverter.ExportGetDateString(info.StoringDate));
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderTime, CsvDbImportExportValueConverter.ExportGetTimeString(info.StoringDate));
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderVoiceCommentAvailable, CsvDbImportExportValueConverter.GetYesNoString(info.VoiceCommentAvailable));
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderGpsAvailable, CsvDbImportExportValueConverter.GetYesNoString(aGpsDataAvailable));
            // Line breaks in the comment are turned into spaces by appendLine, so a multi-line
            // comment stays on one CSV line.
            appendLine(s, CsvDbImportExportValueConverter.IdHeaderComment, aMeasurementFrame.Comment);
        }

        private void appendDatasetLines(StringBuilder s, ISubMeasurement aSubMeasurement, IMeasurementFrame aMeasurementFrame)
        {
            IMeasurementFrameInfo info = aMeasurementFrame.MeasurementFrameInfo;
            ISetupCommon setup = aSubMeasurement.SetupCommon;
            IDeviceInfo deviceInfo = info.DeviceInfo;

            appendLine(s, CsvDbImportExportValueConverter.IdHeaderIndex, info.DatasetId.Index.ToString(CultureInfo.InvariantCulture));
            appendLine(s, CsvDbImportExportValueConverter.IdSubIndex, info.DatasetId.SubIndex.ToString(CultureInfo.InvariantCulture));
            appendLine(s, CsvDbImportExportValueConverter.IdMeasurementFrameDataType, aMeasurementFrame.MeasurementFrameDataType.ToString());
            appendLine(s, CsvDbImportExportValueConverter.IdSubType, CsvDbImportExportValueConverter.GetMeasurementTypeString(info.MeasurementType));
            appendLine(s, CsvDbImportExportValueConverter.IdSubStoreMode, CsvDbImportExportValueConverter.GetStoringModeString(info.StoringMode));
            appendLine(s, CsvDbImportExportValueConverter.IdSubDate, CsvDbImportExportValueConverter.ExportGetDateString(info.StoringDate));
            appendLine(s, CsvDbImportExportValueConverter.IdSubTime, CsvDbImportExportValueConverter.ExportGetTimeString(info.StoringDate));
            appendLine(s, CsvDbImportExportValueConverter.IdSubOverdriven, CsvDbImportExportValueConverter.GetYesNoString(aSubMeasurement.MeasurementOverdriven));

            IDatasetInfo datasetInfo = aSubMeasurement.DatasetInfo;
            // GPS lines are written only when dataset info exists and flags GPS data, so the
            // number of lines in a dataset section varies.
            if (datasetInfo != null && datasetInfo.GpsDataAvailable)
            {
                IGps gps = datasetInfo.Gps;
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsFlag, CsvDbImportExportValueConverter.GetGpsFlagString(gps.GpsFlag));
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsQuality, CsvDbImportExportValueConverter.GetGpsQualityString(gps.GpsQuality));
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsFix, CsvDbImportExportValueConverter.GetGpsFixString(gps.GpsFix));
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsSatellites, gps.GpsSatellitesInUse.ToString(CultureInfo.InvariantCulture));
                // TrimEnd removes trailing white space from this id before it is used as the name
                // column.
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsAltitude.TrimEnd(), CsvDbImportExportValueConverter.WriteAltitude(gps.GpsAltitude, _gpsAltitude, _provider));
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsLatitude, CsvDbImportExportValueConverter.WriteLatitude(gps.GpsLatitude, _gpsFormat, _provider));
                appendLine(s, CsvDbImportExportValueConverter.IdSubGpsLongitude, CsvDbImportExportValueConverter.WriteLongitude(gps.GpsLongitude, _gpsFormat, _provider));
            }

            appendLine(s, CsvDbImportExportValueConverter.IdSubVoiceCommentAvailable, CsvDbImportExportValueConverter.GetYesNoString(info.VoiceCommentAvailable));
            appendLine(s, CsvDbImportExportValueConverter.IdSubDeviceSerial, deviceInfo == null ? string.Empty : deviceInfo.SerialNumber);
            // Like the serial, the calibration date and firmware become empty values when device
            // info is missing.
            appendLine(s, CsvDbImportExportValueConverter.IdSubDeviceCalDate, deviceInfo == null ? string.Empty : CsvDbImportExportValueConverter.ExportGetDateString(deviceInfo.CalibrationDate));
            appendLine(s, CsvDbImportExportValueConverter.IdSubDeviceFwVersion, deviceInfo == null ? string.Empty : deviceInfo.FirmwareVersion);
            // Cable and antenna lines are left out entirely when the part info is null, unlike the
            // device lines, which are written empty.
            appendPartLines(s, setup.CableInfo, CsvDbImportExportValueConverter.IdSubCableName, CsvDbImportExportValueConverter.IdSubCableSerial, CsvDbImportExportValueConverter.IdSubCableCalDate);
            appendPartLines(s, setup.AntennaInfo, CsvDbImportExportValueConverter.IdSubAntennaName, CsvDbImportExportValueConverter.IdSubAntennaSerial, CsvDbImportExportValueConverter.IdSubAntennaCalDate);
            appendLine(s, CsvDbImportExportValueConverter.IdSubStandardName, setup.StandardName);
            appendLine(s, CsvDbImportExportValueConverter.IdSubServicetableName, setup.ServiceTableName);
            // The measurement unit is appended to the range id, so the name column carries the
            // unit.
            appendLine(s, CsvDbImportExportValueConverter.IdSubMeasurementRange + CsvDbImportExportValueConverter.AddUnitString(setup.MeasurementUnit),
                       CsvDbImportExportValueConverter.WriteValue(setup.MeasurementRange, _provider));
            appendLine(s, CsvDbImportExportValueConverter.IdSubUnit, CsvDbImportExportValueConverter.GetUnitString(setup.MeasurementUnit));
            appendLine(s, CsvDbImportExportValueConverter.IdSubWorldUnit, CsvDbImportExportValueConverter.GetWorldUnitString(setup.WorldUnit));
            appendLine(s, CsvDbImportExportValueConverter.IdSubWorldUnitOffset, CsvDbImportExportValueConverter.WriteValue(setup.WorldUnitOffset, _provider));
            appendLine(s, CsvDbImportExportValueConverter.IdSubAxis, CsvDbImportExportValueConverter.GetAxisDirectionString(setup.AxisDirection));
            appendLine(s, CsvDbImportExportValueConverter.IdSubComment, aMeasurementFrame.Comment);
        }

        private void appendPartLines(StringBuilder s, IDevicePartInfo aDevicePartInfo, string aIdName, string aIdSerial, string aIdCalDate)
        {
            // A null part info writes no lines at all.
            if (aDevicePartInfo == null)
            {
                return;
            }
            appendLine(s, aIdName, aDevicePartInfo.Name);
            appendLine(s, aIdSerial, aDevicePartInfo.SerialNumber);
            appendLine(s, aIdCalDate, CsvDbImportExportValueConverter.ExportGetDateString(aDevicePartInfo.CalibrationDate));
        }

        /// <summary>
        /// One "name, value" line; line breaks in the value are written as spaces.
        /// </summary>
        private void appendLine(StringBuilder s, string aName, string aValue)
        {
            // A null value is written as an empty string; "a\r\nb" becomes "a  b", since each of
            // the two characters becomes a space.
            s.Append(aName + _sep + (aValue ?? string.Empty).Replace("\r", " ").Replace("\n", " ") + CsvDbImportExportValueConverter.NewLine);
        }

        /// <summary>
        /// Writes a section: into a file of its own in the folder, or appended to the one file.
        /// </summary>
        private void writeSection(string folder, string aName, string aSection, StringBuilder aBody)
        {
            var s = new StringBuilder();
            // Every section has the layout Begin line, version line, formats line, body, then an
            // End line naming the same section.
            s.Append(CsvDbImportExportValueConverter.IdSectionBegin + _sep + aSection + CsvDbImportExportValueConverter.NewLine);
            appendLine(s, CsvDbImportExportValueConverter.IdVersion, Version);
            // The enum values are joined into one value with the column separator, so this line
            // has more columns than the other name/value lines.
            appendLine(s, CsvDbImportExportValueConverter.IdFormats, _decSep + _sep + _dateFormat + _sep + _timeFormat + _sep + _gpsFormat + _sep + _gpsAltitude);
            s.Append(aBody);
            s.Append(CsvDbImportExportValueConverter.IdSectionEnd + _sep + aSection + CsvDbImportExportValueConverter.NewLine);

            if (_oneFile)
            {
                // Here folder is a file path, and appending keeps earlier sections, so the file
                // grows in the order of the calls.
                File.AppendAllText(folder, s.ToString(), Encoding.UTF8);
            }
            else
            {
                // A file of the same name is replaced, so exporting a dataset again overwrites its
                // earlier section file.
                File.WriteAllText(Path.Combine(folder, aName + CsvFileExtension), s.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// The folder that the files go into
        /// </summary>
        private string getFolder(string folder)
        {
            // In one-file mode the files written beside the CSV go into the directory that holds
            // it.
            return _oneFile ? Path.GetDirectoryName(folder) : folder;
        }

        #endregion helpers
    }
}
