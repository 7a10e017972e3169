/*
 * Translates between in-memory model values and the text used in db3006 CSV files. The Id
 * constants hold the exact label texts. Paired writer and reader methods map enums, flags, dates,
 * times and numbers to and from their stored strings. The enum readers match by exact,
 * case-sensitive comparison, and an unmatched string either throws ArgumentException or
 * NotImplementedException or, in Signal, GetTraceTypesOutOfString and GetaTriggerStateFromString,
 * falls back to a fixed value. The only shared state is one static format provider:
 * setExportProvider stores it, ExportGetDateString and ExportGetTimeString read it, and it must be
 * set before those two are called for their output to follow it. Dates and times are written in
 * one fixed pattern but read by trying several patterns in turn.
 */
namespace Jalvanor.SRM3006.ObjectModel.Services.ModelCsv
{
    using System;
    using System.Globalization;
    using System.IO;

    using Jalvanor.SRM3006.Model;
    using Jalvanor.SRM3006.ObjectModel.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
    using Jalvanor.SRM3006.ObjectModel.Miscellaneous.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.ModelAccess.Common;

    /// <summary>
    /// Serie of static methods used to convert model enum values to and from their string value representations used on disk when storing to or loading from a db3006 file structure.
    /// </summary>
    internal static class CsvDbImportExportValueConverter
    {
        #region Constants

        /// <summary>
        /// line feed character sequence
        /// </summary>
        public const string NewLine = "\r\n";

        /// <summary>
        /// The Id constants are the exact label texts, spaces and letter case included; several
        /// hold the same text as another constant, which is noted at each such pair.
        /// </summary>
        internal const string IdVersion = "Version";

        internal const string IdFormats = "Formats";

        internal const string IdSubIndex = "SubIndex";

        internal const string IdMeasurementFrameDataType = "MeasurementFrameDataType";

        internal const string IdError = "Error";

        /// <summary>
        /// IdHeaderIndex is the plain word "Index", separate from the text "SubIndex" held by
        /// IdSubIndex above.
        /// </summary>
        internal const string IdHeaderIndex = "Index";

        internal const string IdHeaderNumberSubs = "Subindices";

        internal const string IdHeaderDeviceName = "Device Name";

        internal const string IdHeaderDeviceSerial = "Device Serial";

        /// <summary>
        /// IdHeaderType and IdSubType hold the same text "Type". The header and sub constants for
        /// Store Mode, Date, Time, Comment, Voice Comment Available and Device Serial are likewise
        /// equal pairs, so either constant of a pair yields identical text.
        /// </summary>
        internal const string IdHeaderType = "Type";

        internal const string IdHeaderStoreMode = "Store Mode";

        internal const string IdHeaderDate = "Date";

        internal const string IdHeaderTime = "Time";

        internal const string IdHeaderComment = "Comment";

        internal const string IdHeaderVoiceCommentAvailable = "Voice Comment Available";

        internal const string IdHeaderGpsAvailable = "GPS Available";

        internal const string IdSectionBegin = "Begin";

        internal const string IdSectionEnd = "End";

        internal const string IdSubType = "Type";

        internal const string IdSubStoreMode = "Store Mode";

        internal const string IdSubDate = "Date";

        internal const string IdSubTime = "Time";

        /// <summary>
        /// IdSubOverdriven and IdSubTraceOverdriven both hold "Overdriven".
        /// </summary>
        internal const string IdSubOverdriven = "Overdriven";

        internal const string IdSubGpsFlag = "GPS Flag";

        internal const string IdSubGpsQuality = "GPS Quality";

        internal const string IdSubGpsFix = "GPS Fix";

        internal const string IdSubGpsSatellites = "GPS Satellites in Use";

        /// <summary>
        /// Unlike the other GPS labels, this text ends in a space, as do IdDemodRecSquelch,
        /// IdSubYref, IdSubTriggerLevel and several IQ analyzer labels. None of those carries a
        /// bracketed unit, whereas labels such as IdSubFmin have "[Hz]" inside the text.
        /// </summary>
        internal const string IdSubGpsAltitude = "Altitude ";

        internal const string IdSubGpsLatitude = "Latitude";

        internal const string IdSubGpsLongitude = "Longitude";

        internal const string IdSubVoiceCommentAvailable = "Voice Comment Available";

        internal const string IdSubComment = "Comment";

        internal const string IdSubDeviceSerial = "Device Serial";

        /// <summary>
        /// The "Cal.Date" and "Rel.Date" labels have no space after the point; that spacing is part
        /// of the text.
        /// </summary>
        internal const string IdSubDeviceCalDate = "Device Cal.Date";

        internal const string IdSubDeviceFwVersion = "Device FW Version";

        internal const string IdSubCableSerial = "Cable Serial";

        internal const string IdSubCableCalDate = "Cable Cal.Date";

        internal const string IdSubAntennaSerial = "Antenna Serial";

        internal const string IdSubAntennaCalDate = "Antenna Cal.Date";

        internal const string IdSubAntennaRelDate = "Antenna Rel.Date";

        /// <summary>
        /// Ends in a space; followed by AddUnitString(SRMUnit.dBm) it would read "Squelch [dBm]".
        /// </summary>
        internal const string IdDemodRecSquelch = "Squelch ";

        internal const string IdDemodRecSquelchMode = "SquelchMode";

        internal const string IdDemodRecDemodMode = "DemodMode";

        /// <summary>
        /// Labels with a fixed unit carry it in the text itself, as in "BFO [Hz]" or "Fmin [Hz]",
        /// so nothing needs to be appended to them.
        /// </summary>
        internal const string IdDemodRecBFO = "BFO [Hz]";

        internal const string IdSubSpecOverdriven = "Spectrum Overdriven";

        internal const string IdSubSgramOverdriven = "Spectrogram Overdriven";

        internal const string IdSubUnit = "Unit";

        internal const string IdSubWorldUnit = "WorldUnit";

        internal const string IdSubWorldUnitOffset = "WorldUnit Offset";

        internal const string IdSubAxis = "Axis";

        internal const string IdSubStandardName = "Standard";

        internal const string IdSubCableName = "Cable";

        internal const string IdSubAntennaName = "Antenna";

        internal const string IdSubServicetableName = "ServiceTable";

        /// <summary>
        /// IdSubMeasurementRange is "MR" plus a trailing space, three characters in all.
        /// </summary>
        internal const string IdSubMeasurementRange = "MR ";

        internal const string IdSubFmin = "Fmin [Hz]";

        internal const string IdSubFmax = "Fmax [Hz]";

        internal const string IdSubFcent = "Fcent [Hz]";

        internal const string IdSubIgnoringGaps = "IgnoringGaps";

        internal const string IdSubRbwMode = "RBW Mode";

        internal const string IdSubRbw = "RBW [Hz]";

        internal const string IdSubDemodBandwidth = "DemodBandwidth [Hz]";

        internal const string IdSubCbw = "CBW [Hz]";

        internal const string IdSubScs = "SCS [Hz]";

        internal const string IdSubSensitivity = "Sensitivity";

        /// <summary>
        /// IdSubVbwMode is "VBW" and IdSubVbw is "VBW [Hz]", so the first text is a prefix of the
        /// second; IdSubSafetyCondensedRBW "RBW" and IdSubRbw "RBW [Hz]" stand in the same
        /// relation.
        /// </summary>
        internal const string IdSubVbwMode = "VBW";

        internal const string IdSubVbw = "VBW [Hz]";

        internal const string IdSubAverageMethod = "Avg.Method";

        internal const string IdSubTimeAvg = "Time Avg. [s]";

        internal const string IdSubNavg = "Navg";

        internal const string IdSubRMSavgTime = "RMSavgTime [s]";

        internal const string IdSubKNoiseCapFact = "kNoiseCapFactor [dB]";

        internal const string IdSubNoiseCap = "Noise Cap";

        /// <summary>
        /// Ends in a space; followed by AddUnitString(SRMUnit.dBm) the text reads "Yref [dBm]".
        /// IdSubSpectrogramYref, IdSubTriggerLevel and the IQ magnitude labels end the same way.
        /// </summary>
        internal const string IdSubYref = "Yref ";

        internal const string IdSubYRange = "YRange [dB]";

        internal const string IdSubSpectrogramYref = "Spectrogram Yref ";

        internal const string IdSubSpectrogramYRange = "Spectrogram YRange [dB]";

        internal const string IdSubDispCond = "DispCond";

        internal const string IdSubDisplay = "Display";

        internal const string IdSubScan = "ScanMode";

        internal const string IdSubPwrCorrFactor = "PwrCorrFact";

        internal const string IdSubPwrCorrMode = "PwrCorrMode";

        internal const string IdSubTriggerMode = "TriggerMode";

        internal const string IdSubTriggerLevel = "TriggerLevel ";

        internal const string IdSubTriggerDelay = "TriggerDelay [%]";

        internal const string IdSubTriggerEdge = "TriggerEdge";

        internal const string IdSubTriggerStartDate = "TriggerStartDate";

        internal const string IdSubTriggerStartTime = "TriggerStartTime";

        internal const string IdSubTimeSpan = "TimeSpan [s]";

        internal const string IdSubTimeResolution = "TimeResolution [s]";

        internal const string IdSubLocalizationMode = "LocalizationMode";

        /// <summary>
        /// The sketch labels carry no unit; IdSubSketchWidth + GetSketchUnit() would give
        /// "SketchWidth [m]", as GetSketchUnit supplies its own leading space.
        /// </summary>
        internal const string IdSubSketchWidth = "SketchWidth";

        internal const string IdSubSketchLength = "SketchLength";

        internal const string IdSubSketchAzimuth = "SketchAzimuth";

        internal const string IdSubTransmitterName = "TransmitterName";

        internal const string IdUpDownLinkConfig = "UpDownLinkConfig";

        internal const string IdSubCPLength = "CPLength";

        internal const string IdSubCellSync = "CellSync";

        internal const string IdSgramDetector = "Spectrogram Detector";

        internal const string IdSubSgramView = "Spectrogram View";

        internal const string IdSubSgramAvgDeltaTime = "Spectrogram Avg Delta Time [s]";

        internal const string IdSubSgramTimeRes = "Spectrogram Time Resolution [s]";

        internal const string IdSubTriggerState = "TriggerState";

        internal const string IdSubFFTPoints = "FFT Points";

        internal const string IdSubFFTOverlap = "FFT Overlap [%]";

        internal const string IdSubSgramRBW = "Spectrogram RBW [Hz]";

        internal const string IdSubIQAnalyzerView = "IQAnalyzerView";

        /// <summary>
        /// The IQ analyzer labels ending in a space (RL Magnitude, Magnitude Yref, VBW Start Value
        /// Magnitude, TriggerLevel Magnitude) differ from "Unit Magnitude" and "Magnitude YRange
        /// [dB]", which end without one.
        /// </summary>
        internal const string IdSubIQAnalyzerRLMagnitude = "RL Magnitude ";

        internal const string IdSubIQAnalyzerUnitMagnitude = "Unit Magnitude";

        internal const string IdSubIQAnalyzerMagnitudeYref = "Magnitude Yref ";

        internal const string IdSubIQAnalyzerMagnitudeYRange = "Magnitude YRange [dB]";

        internal const string IdSubIQAnalyzerVBWMagnitude = "VBW Start Value Magnitude ";

        internal const string IdSubIQAnalyzerTriggerLevelMagnitude = "TriggerLevel Magnitude ";

        internal const string IdSubIQAnalyzerPersistanceRangeMode = "Persitstence Range Mode";

        internal const string IdSubIQAnalyzerPersistanceRange = "Persitstence Range";

        internal const string IdSubSweepCounter = "Sweep Counter";

        internal const string IdSubSweepTime = "Sweep Time [ms]";

        internal const string IdSubAvgProgress = "Avg Progress [%]";

        internal const string IdSubNoSavg = "No Savg";

        internal const string IdSubDf = "df [Hz]";

        /// <summary>
        /// "Total Value " and "Others Value " end in a space. IdSubTotal "Total" and
        /// IdSubTraceTotal "Total " differ only by that final space.
        /// </summary>
        internal const string IdSubTotalValue = "Total Value ";

        internal const string IdSubTotalNoiseFlag = "Total Noise Flag";

        internal const string IdSubOthersValue = "Others Value ";

        internal const string IdSubOthersNoiseFlag = "Others Noise Flag";

        internal const string IdSubTotal = "Total";

        internal const string IdSubTotalMax = "TotalMax";

        /// <summary>
        /// "Analog" is a prefix of "AnalogMax", "Analog Noise Flag" and "AnalogMax Noise Flag", and
        /// IdSubTraceAnalog is the same word with a trailing space; these labels stay distinct only
        /// through these exact characters.
        /// </summary>
        internal const string IdSubAnalog = "Analog";   // indexed within name!

        internal const string IdSubAnalogNoiseFlag = "Analog Noise Flag"; // indexed within name!

        internal const string IdSubAnalogMax = "AnalogMax";   // indexed within name!

        internal const string IdSubAnalogMaxNoiseFlag = "AnalogMax Noise Flag"; // indexed within name!

        /// <summary>
        /// IdSubNumberUsedTraces reads "Number Used Result Types", not "Traces".
        /// IdSubNumberUsedDetectors has the same text as IdSgramDetectorsUsed further down.
        /// </summary>
        internal const string IdSubNumberUsedTraces = "Number Used Result Types";

        internal const string IdSubNumberUsedTracesTrace = "Number Used Traces"; // indexed within name

        internal const string IdSubNumberUsedDetectors = "Number Used Detectors"; // indexed within name!

        internal const string IdSubSignalsUsedTraces = "Number Used Signals";

        internal const string IdSgramFstart = "Spectrogram Fstart [Hz]";

        internal const string IdSgramDf = "Spectrogram df [Hz]";

        internal const string IdSgramFCondensed = "Spectrogram Frequency Condensed";

        internal const string IdSgramMaxLines = "Spectrogram Max Lines";

        internal const string IdSgramLines = "Number Spectrogram Lines";

        internal const string IdSgramDetectorsUsed = "Number Used Detectors";

        internal const string IdSgramDeltaTime = "Delta Time [s]";

        /// <summary>
        /// Same text "Detector(s)" as IdSubTraceTypDetector.
        /// </summary>
        internal const string IdSgramDetectors = "Detector(s)";     // indexed within name

        internal const string IdSgramTime = "Time [s]";

        /// <summary>
        /// Ends in a space, unlike "Time [s]" just above, which carries its unit in the text.
        /// </summary>
        internal const string IdSgramFrequency = "Frequency "; // indexed within name

        internal const string IdSpectrumFstart = "Spectrum Fstart [Hz]";

        internal const string IdSpectrumdf = "Spectrum df [Hz]";

        /// <summary>
        /// The safety-condensed labels are short forms. "RBW", "FMin" and "FMax" differ from
        /// IdSubRbw "RBW [Hz]" and IdSubFmin "Fmin [Hz]" by the missing unit and, for FMin and
        /// FMax, by the capital M.
        /// </summary>
        internal const string IdSubSafetyCondensedNumberOfValues = "Number of Values";

        internal const string IdSubSafetyCondensedServiceName = "Service Name";

        internal const string IdSubSafetyCondensedRBW = "RBW";

        internal const string IdSubSafetyCondensedFMin = "FMin";

        internal const string IdSubSafetyCondensedFMax = "FMax";

        internal const string IdSubSafetyCondensedGroupIndex = "Group Index";

        /// <summary>
        /// IdSubTraceTyp reads "Result Type(s)", while its two relatives below read "Trace(s)" and
        /// "Detector(s)".
        /// </summary>
        internal const string IdSubTraceTyp = "Result Type(s)"; // indexed within name!

        internal const string IdSubTraceTypTrace = "Trace(s)";

        internal const string IdSubTraceTypDetector = "Detector(s)";

        internal const string IdSubTraceOverdriven = "Overdriven"; // indexed within name!

        internal const string IdSubTraceTotal = "Total "; // indexed within name!

        internal const string IdSubTraceAnalog = "Analog "; // indexed within name!

        /// <summary>
        /// "AnalogNoiseFlag" is written without spaces, whereas IdSubAnalogNoiseFlag above is
        /// "Analog Noise Flag".
        /// </summary>
        internal const string IdSubTraceAnalogNoiseFlag = "AnalogNoiseFlag"; // indexed within name!

        internal const string IdSubNumberTraceValues = "Number Values"; // indexed within name!

        internal const string IdSubSpecValue = "Spectrum Value"; // index within name!

        internal const string IdSubSafetyValue = "Safety Value"; // index within name!

        internal const string IdSubTabNoiseFlagValue = "Tab Noise Flag"; // index within name!

        internal const string IdSubTabServiceName = "Tab Service Name"; // index within name!

        internal const string IdSubTabRbw = "Tab Rbw"; // index within name!

        internal const string IdSubTabFmin = "Tab Fmin"; // index within name!

        internal const string IdSubTabFmax = "Tab Fmax"; // index within name!

        internal const string IdSubDFScanNoiseFlag = "Scan Noise"; // index within name

        internal const string IdSubDFValueFlag = "Value"; // index within name

        internal const string IdSubDFMaxValueFlag = "Max Value"; // index within name

        internal const string IdSubDfCompassAzimuthFlag = "Compass Azimuth"; // index within name

        internal const string IdSubDFCompassElevationFlag = "Compass Elevation"; // index within name

        internal const string IdSubDfCompassRollFlag = "Compass Roll"; // index within name

        internal const string IdSubSketchXpos = "SketchXpos"; // indexed within name!

        internal const string IdSubSketchYpos = "SketchYpos"; // indexed within name!

        internal const string IdSubUncertain = "Uncertain"; // indexed within name!

        internal const string IdSignal = "Signal(s)"; // indexed within name!

        internal const string IdSelected = "Selected";

        internal const string IdResultFlag = "ResultFlag";

        /// <summary>
        /// These two hold a complete name-equals-value text, with spaces around "=", rather than a
        /// bare label.
        /// </summary>
        internal const string IdHorzScanOn = "Horz. Scan = ON";

        internal const string IdHorzScanOff = "Horz. Scan = OFF";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Provider for the two Export methods. It is set only through setExportProvider and, being
        /// static, is shared by every caller. Until that call it is null, and DateTime.ToString
        /// then formats with the current culture.
        /// </summary>
        private static IFormatProvider _exportDateTimeProvider;
    
        #endregion

        #region Methods

        /// <summary>
        /// Obtain the string representation of given unit
        /// </summary>
        /// <param name="unit">enum value</param>
        /// <returns>string representation</returns>
        public static string AddUnitString(SRMUnit unit)
        {
            // The enum is first turned into its file text by GetUnitString, so any unit that
            // method rejects throws NotImplementedException here too. For example, SRMUnit.dBµV
            // gives "dBuV" and then "[dBuV]".
            return AddUnitString(GetUnitString(unit));
        }

        /// <summary>
        /// Obtain the string representation of given unit
        /// </summary>
        /// <param name="unitString">unit</param>
        /// <returns>string representation</returns>
        public static string AddUnitString(string unitString)
        {
            // Wraps the text in square brackets without trimming or checking it; a null argument
            // concatenates as empty and yields "[]".
            return "[" + unitString + "]";
        }

        /// <summary>
        /// storing mode to string
        /// </summary>
        /// <param name="mode">mode enum</param>
        /// <returns>corresponding string</returns>
        public static string GetStoringModeString(StoringMode mode)
        {
            // Each of the nine StoringMode members is written as its own name in capitals. Any
            // other value, such as an undefined integer cast to the enum, reaches default and
            // throws ArgumentException. GetStoringModeOutString uses the same nine texts, so a new
            // mode has to be added to both tables.
            switch (mode)
            {
                case StoringMode.COND_ALL:
                    return "COND_ALL";
                case StoringMode.COND_FIRST:
                    return "COND_FIRST";
                case StoringMode.LOCALIZATION:
                    return "LOCALIZATION";
                case StoringMode.MAN:
                    return "MAN";
                case StoringMode.MEAS_ROUTINE:
                    return "MEAS_ROUTINE";
                case StoringMode.MR_NUM:
                    return "MR_NUM";
                case StoringMode.MR_TIME:
                    return "MR_TIME";
                case StoringMode.MR_USER:
                    return "MR_USER";
                case StoringMode.TIME:
                    return "TIME";
                default:
                    throw new ArgumentException("StoringMode not implemented");
            }
        }

        /// <summary>
        /// string to storing mode
        /// </summary>
        /// <param name="mode">string with destined mode</param>
        /// <returns>destination enum</returns>
        public static StoringMode GetStoringModeOutString(string mode)
        {
            // Compares with ==, which is ordinal and case-sensitive, so "man" or " MAN" do not
            // match; null matches nothing and reaches the ArgumentException at the end.
            if (mode == "COND_ALL")
            {
                return StoringMode.COND_ALL;
            }

            if (mode == "COND_FIRST")
            {
                return StoringMode.COND_FIRST;
            }

            if (mode == "LOCALIZATION")
            {
                return StoringMode.LOCALIZATION;
            }

            if (mode == "MAN")
            {
                return StoringMode.MAN;
            }

            if (mode == "MEAS_ROUTINE")
            {
                return StoringMode.MEAS_ROUTINE;
            }

            if (mode == "MR_NUM")
            {
                return StoringMode.MR_NUM;
            }

            if (mode == "MR_TIME")
            {
                return StoringMode.MR_TIME;
            }

            if (mode == "MR_USER")
            {
                return StoringMode.MR_USER;
            }

            if (mode == "TIME")
            {
                return StoringMode.TIME;
            }
            
            throw new ArgumentException("StoringMode not implemented");
        }

        /// <summary>
        /// Measurement mode type to string
        /// </summary>
        /// <param name="type">enum</param>
        /// <returns>corresponding string</returns>
        public static string GetMeasurementTypeString(MeasurementType type)
        {
            // Most texts use underscores, but Lte, LteTDD and N5G are written with spaces ("LTE
            // FDD", "LTE TDD", "5G NR"), so stored type values can contain spaces. Values outside
            // the fifteen cases throw ArgumentException.
            switch (type)
            {
                case MeasurementType.Safety:
                    return "SAFETY";
                case MeasurementType.SafetyCon:
                    return "SAFETY_CONDENSED";
                case MeasurementType.LevelRecorder:
                    return "LEVEL";
                case MeasurementType.Mixed:
                    return "MIXED";
                case MeasurementType.Scope:
                    return "SCOPE";
                case MeasurementType.Spectrum:
                    return "SPECTRUM";
                case MeasurementType.Umts:
                    return "UMTS";
                case MeasurementType.Direction:
                    return "DIRECTION";
                case MeasurementType.DirectionExternal:
                    return "DIRECTION_EXTERNAL";
                case MeasurementType.Lte:
                    return "LTE FDD";
                case MeasurementType.LteTDD:
                    return "LTE TDD";
                case MeasurementType.N5G:
                    return "5G NR";
                case MeasurementType.SpectrumSgram:
                    return "SPECTRUM_SPECTROGRAM";
                case MeasurementType.ScopeSgram:
                    return "SCOPE_SPECTROGRAM";
                case MeasurementType.IQAnalyzer:
                    return "IQ_ANALYZER";
                default:
                    throw new ArgumentException("MeasurementType not implemented");
            }
        }

        /// <summary>
        /// Measurement string to enum
        /// </summary>
        /// <param name="type">string</param>
        /// <returns>destined enum</returns>
        public static MeasurementType GetMeasurementTypeOutOfString(string type)
        {
            // Accepts every text written by GetMeasurementTypeString, and also the bare "LTE",
            // which maps to Lte just like "LTE FDD". Writing Lte again with
            // GetMeasurementTypeString gives "LTE FDD", so a value read as "LTE" comes out in the
            // longer form.
            if (type == "LEVEL")
            {
                return MeasurementType.LevelRecorder;
            }

            if (type == "MIXED")
            {
                return MeasurementType.Mixed;
            }

            if (type == "SAFETY")
            {
                return MeasurementType.Safety;
            }

            if (type == "SCOPE")
            {
                return MeasurementType.Scope;
            }

            if (type == "SPECTRUM")
            {
                return MeasurementType.Spectrum;
            }

            if (type == "UMTS")
            {
                return MeasurementType.Umts;
            }

            if (type == "SAFETY_CONDENSED")
            {
                return MeasurementType.SafetyCon;
            }

            if (type == "LTE" || type == "LTE FDD")
            {
                return MeasurementType.Lte;
            }

            if (type == "LTE TDD")
            {
                return MeasurementType.LteTDD;
            }

            if (type == "5G NR")
            {
                return MeasurementType.N5G;
            }

            if (type == "DIRECTION")
            {
                return MeasurementType.Direction;
            }

            if (type == "DIRECTION_EXTERNAL")
            {
                return MeasurementType.DirectionExternal;
            }

            if (type == "SPECTRUM_SPECTROGRAM")
            {
                return MeasurementType.SpectrumSgram;
            }

            if (type == "SCOPE_SPECTROGRAM")
            {
                return MeasurementType.ScopeSgram;
            }

            if (type == "IQ_ANALYZER")
            {
                return MeasurementType.IQAnalyzer;
            }

            // Unmatched text, null and empty included, throws ArgumentException, the same
            // exception type the writer uses for an unknown enum value.
            throw new ArgumentException("MeasurementType not implemented");
        }


        /// <summary>
        /// represent date in format "dd.mm.yy"
        /// </summary>
        /// <param name="date">date to represent</param>
        /// <returns>  formatedString</returns>
        public static string GetDateString(DateTime date)
        {
            // Day first with a two-digit year, so 5 March 2024 becomes "05.03.24". The provider
            // comes from Db3006ImportExportFormatProvider.CreateDateTimeProvider, which is called
            // on every use. GetDateOutOfString tries "dd.MM.yy" first, so this text is read back
            // by its first pattern.
            return date.ToString("dd.MM.yy", Db3006ImportExportFormatProvider.CreateDateTimeProvider());
        }

        /// <summary>
        /// represent date in the long date format of the export provider
        /// </summary>
        /// <param name="date">date to represent</param>
        /// <returns>  formatedString</returns>
        public static string ExportGetDateString(DateTime date)
        {
            // Uses the long date pattern "D" of the stored provider, so wording and order depend
            // on it. With a null provider the current culture is used. With en-US the result looks
            // like "Tuesday, March 5, 2024", which matches none of the four patterns
            // GetDateOutOfString accepts.
            return date.ToString("D", _exportDateTimeProvider);
        }

        /// <summary>
        /// represent date in model format
        /// </summary>
        /// <param name="aDateExported">date to represent</param>
        /// <returns>model representation</returns>
        public static string GetDateModelstring(string aDateExported)
        {
            // Parses with the same four patterns as GetDateOutOfString and hands the DateTime on
            // to DateTimeConversions.ConvertDateTime. A string that no pattern accepts throws
            // ArgumentException before the conversion runs.
            DateTime ldate = GetDateOutOfString(aDateExported);
            return DateTimeConversions.ConvertDateTime(ldate);
        }

        /// <summary>
        /// Obtain date from file
        /// </summary>
        /// <param name="aDateString">date</param>
        /// <returns>date</returns>
        public static DateTime GetDateOutOfString(string aDateString)
        {
            // Patterns are tried in turn and the first that parses wins. "05.03.24" is 5 March via
            // the first pattern, with the century taken from the calendar's two-digit-year rule.
            // "05.03.2024" fails "yy" because digits would be left over and is taken by the second
            // pattern. "2024-03-05" is read by the third, and "03/05/2024" by the fourth as 5
            // March.
            DateTime ldate;
            // A fixed en-US culture without user overrides keeps parsing independent of the
            // machine's regional settings. In the exact patterns "." and "-" are literal
            // characters, while "/" stands for the culture's date separator, which for en-US is
            // "/".
            IFormatProvider provider = new CultureInfo("en-US", false);

            // try to perse  format dd.MM.yy
            if (DateTime.TryParseExact(aDateString, "dd.MM.yy", provider, DateTimeStyles.None, out ldate))
            {
                return ldate;
            }
           
            // try to perse format dd.MM.yyyy
            if (DateTime.TryParseExact(aDateString, "dd.MM.yyyy", provider, DateTimeStyles.None, out ldate))
            {
                return ldate;
            }
        
            // try to perse format yyyy-MM-dd
            if (DateTime.TryParseExact(aDateString, "yyyy-MM-dd", provider, DateTimeStyles.None, out ldate))
            {
                return ldate;
            }
            
            // try to parse format MM/dd/yyyy
            if (DateTime.TryParseExact(aDateString, "MM/dd/yyyy", provider, DateTimeStyles.None, out ldate))
            {
                return ldate;
            }

            // TryParseExact returns false rather than throwing for null or empty input, so those
            // cases also arrive here and produce this ArgumentException with the input quoted in
            // the message.
            throw new ArgumentException("Date string '" + aDateString + "' couldn't be interpreted");
        }

        /// <summary>
        /// represent time in format hh.mm.ss
        /// </summary>
        /// <param name="time">time to represent</param>
        /// <returns>formated string</returns>
        public static string GetTimeString(DateTime time)
        {
            // 24-hour clock with colons and two digits per field, for example 17:05:09;
            // GetTimeOutOfString reads this back with its first pattern, whose single "H" also
            // accepts a two-digit hour.
            return time.ToString("HH:mm:ss", Db3006ImportExportFormatProvider.CreateDateTimeProvider());
        }

        /// <summary>
        /// represent time in timeformat according to culture settings
        /// </summary>
        /// <param name="time">time to representh.</param>
        /// <returns>formated string</returns>
        public static string ExportGetTimeString(DateTime time)
        {
            // Uses the long time pattern "T" of the provider stored by setExportProvider, or the
            // current culture while that field is null. en-US gives "5:05:09 PM", which
            // GetTimeOutOfString can read through its second, 12-hour pattern.
            return time.ToString("T", _exportDateTimeProvider);
        }

        /// <summary>
        /// obtain time from file
        /// </summary>
        /// <param name="timeString">time</param>
        /// <returns>time</returns>
        public static DateTime GetTimeOutOfString(string timeString)
        {
            DateTime ltime;
            // Same fixed en-US culture as for dates, so the ":" separator and the AM/PM
            // designators are the en-US ones whatever the machine culture.
            IFormatProvider provider = new CultureInfo("en-US", false);

            // A single "H" reads one or two hour digits on the 24-hour clock, so both "7:05:09"
            // and "17:05:09" pass, while minutes and seconds need two digits. The pattern has no
            // date part, so the parsed value carries the current date; the two-argument
            // GetDateOutOfString discards it.
            if (DateTime.TryParseExact(timeString, "H:mm:ss", provider, DateTimeStyles.None, out ltime))
            {
                return ltime;
            }

            // PM AM not exactly specified but some systems use PM-AM
            if (DateTime.TryParseExact(timeString, "h:mm:ss tt", provider, DateTimeStyles.None, out ltime))
            {
                // With the en-US designators, "5:05:09 PM" becomes 17:05:09 and "12:00:00 AM"
                // becomes 00:00:00.
                return ltime;
            }

            // Fractions of a second or a missing seconds field match neither pattern; for example,
            // "17:05" lands here.
            throw new ArgumentException("Time string '" + timeString + "' couldn't be interpreted");
        }
       
        /// <summary>
        /// Obtain date out of strings
        /// </summary>
        /// <param name="aDateString">date</param>
        /// <param name="aTimeString">time</param>
        /// <returns>date</returns>
        public static DateTime GetDateOutOfString(string aDateString, string aTimeString)
        {
            // Date and time are parsed separately, each throwing ArgumentException on failure. The
            // date is parsed first, so when both fields are bad the message names the date.
            DateTime ldate = GetDateOutOfString(aDateString);
            DateTime ltime = GetTimeOutOfString(aTimeString);
            // Only year, month and day come from the date and only hour, minute and second from
            // the time, so the current date filled in by the time parser is dropped. The result
            // has Kind Unspecified and no sub-second part: "05.03.24" with "5:05:09 PM" gives 5
            // March at 17:05:09.
            return new DateTime(ldate.Year, ldate.Month, ldate.Day, ltime.Hour, ltime.Minute, ltime.Second);
        }

        /// <summary>
        /// yes no to string
        /// </summary>
        /// <param name="isTrue">value</param>
        /// <returns>corresponding string</returns>
        public static string GetYesNoString(bool isTrue)
        {
            // Upper-case YES or NO; GetYesNoOutOfString accepts exactly these two and throws
            // ArgumentException on anything else, including "yes" or an empty field.
            return isTrue ? "YES" : "NO";
        }

        /// <summary>
        /// string to yes no
        /// </summary>
        /// <param name="isTrue">string that has to be interpreted</param>
        /// <returns>corresponding valued</returns>
        public static bool GetYesNoOutOfString(string isTrue)
        {
            if (isTrue == "YES")
            {
                return true;
            }

            if (isTrue == "NO")
            {
                return false;
            }

            throw new ArgumentException("YesNo couldn't be interpreted");
        }

        /// <summary>
        /// gpsflag to string
        /// </summary>
        /// <param name="flag">enum</param>
        /// <returns>corresponding string</returns>
        public static string GetGpsFlagString(GPSFlag flag)
        {
            // Values other than Actual, Frozen and No throw ArgumentException. The texts are mixed
            // case, unlike the upper-case YES/NO of GetYesNoString, and GetGpsFlagOutOfString
            // expects the same case.
            if (flag == GPSFlag.Actual)
            {
                return "Actual";
            }

            if (flag == GPSFlag.Frozen)
            {
                return "Frozen";
            }

            if (flag == GPSFlag.No)
            {
                return "No";
            }

            throw new ArgumentException("GpsFlag couldn't be interpreted");
        }

        /// <summary>
        /// string to gps flag
        /// </summary>
        /// <param name="flag">string with destinated flagt</param>
        /// <returns>destination enum</returns>
        public static GPSFlag GetGpsFlagOutOfString(string flag)
        {
            if (flag == "Actual")
            {
                return GPSFlag.Actual;
            }

            if (flag == "Frozen")
            {
                return GPSFlag.Frozen;
            }

            if (flag == "No")
            {
                return GPSFlag.No;
            }

            throw new ArgumentException("GpsFlag couldn't be interpreted");
        }

        /// <summary>
        /// gps quality to string
        /// </summary>
        /// <param name="quality">enum</param>
        /// <returns>corresponding string</returns>
        public static string GetGpsQualityString(GPSQuality quality)
        {
            // Only DGPS and GPS are written; any other GPSQuality value throws ArgumentException,
            // and GetGpsQualityOutOfString mirrors the same two strings.
            if (quality == GPSQuality.DGPS)
            {
                return "DGPS";
            }

            if (quality == GPSQuality.GPS)
            {
                return "GPS";
            }

            throw new ArgumentException("GpsQuality couldn't be interpreted");
        }

        /// <summary>
        /// string to gps quality
        /// </summary>
        /// <param name="quality">string with quality</param>
        /// <returns>destination gpsString</returns>
        public static GPSQuality GetGpsQualityOutOfString(string quality)
        {
            if (quality == "DGPS")
            {
                return GPSQuality.DGPS;
            }

            if (quality == "GPS")
            {
                return GPSQuality.GPS;
            }

            throw new ArgumentException("GpsQuality couldn't be interpreted");
        }

        /// <summary>
        /// gps fix to string
        /// </summary>
        /// <param name="fix">enum</param>
        /// <returns>corresponding string</returns>
        public static string GetGpsFixString(GPSFixData fix)
        {
            // The file text is the member name without its leading underscore, so _2D gives "2D"
            // and _3D gives "3D"; the reader below reverses exactly this.
            if (fix == GPSFixData._2D)
            {
                return "2D";
            }

            if (fix == GPSFixData._3D)
            {
                return "3D";
            }

            throw new ArgumentException("GpsFix couldn't be interpreted");
        }

        /// <summary>
        /// string to gps fix
        /// </summary>
        /// <param name="fix">string with fix</param>
        /// <returns>destination fix</returns>
        public static GPSFixData GetGpsFixOutOfString(string fix)
        {
            if (fix == "2D")
            {
                return GPSFixData._2D;
            }

            if (fix == "3D")
            {
                return GPSFixData._3D;
            }

            throw new ArgumentException("GpsFix couldn't be interpreted");
        }

        /// <summary>
        /// convert altitude to string value
        /// </summary>
        /// <param name="altitude">altitude value</param>
        /// <param name="provider">format provider</param>
        /// <returns>formated string</returns>
        public static string WriteValue(double altitude, IFormatProvider provider)
        {
            // Calls double.ToString with the provider and no format string, so the general format
            // is used. The decimal separator comes from the provider, and very small or large
            // values get an exponent; for example, 0.00001 is written as "1E-05".
            return altitude.ToString(provider);
        }

        /// <summary>
        /// convert objekt to altitude
        /// </summary>
        /// <param name="str">value string</param>
        /// <param name="provider">format provider</param>
        /// <param name="value">result will be store here</param>
        /// <returns>success</returns>
        public static bool ReadValue(string str, IFormatProvider provider, out double value)
        {
            // NumberStyles.Number allows surrounding white space, a leading or trailing sign, a
            // decimal point and the provider's group separators, but no exponent, so "1E-05"
            // fails. On failure the method returns false with value 0; it never throws for bad
            // text, null included.
            return double.TryParse(str, NumberStyles.Number, provider, out value);
        }


        /// <summary>
        /// convert altitude to string value
        /// </summary>
        /// <param name="altitude">altitude value</param>
        /// <param name="provider">format provider</param>
        /// <returns>formated string</returns>
        public static string WriteValue(float altitude, IFormatProvider provider)
        {
            // Same as the double overload but for float, so the general format keeps fewer
            // significant digits; which overload runs is decided by the static type of the
            // argument.
            return altitude.ToString(provider);
        }

        /// <summary>
        /// convert objekt to altitude
        /// </summary>
        /// <param name="str">value string</param>
        /// <param name="provider">format provider</param>
        /// <param name="value">result will be store here</param>
        /// <returns>success</returns>
        private static bool ReadValue(string str, IFormatProvider provider, out float value)
        {
            // Float counterpart of the public ReadValue with the same NumberStyles.Number rules;
            // being private, it can be reached only from inside this class.
            return float.TryParse(str, NumberStyles.Number, provider, out value);
        }

        /// <summary>
        /// unit enum to string
        /// </summary>
        /// <param name="unit">enum value</param>
        /// <returns>string</returns>
        public static string GetUnitString(SRMUnit unit)
        {
            // Four IQ units share their text with a plain unit: A_IQ and Ampere both give "A",
            // A_per_m_IQ and A_per_m give "A/m", and V_per_m_IQ and V_per_m give "V/m". VoltRms_IQ
            // gives "V". The µ of dBµV is written as a plain "u", and mW_per_m2 and µW_per_cm2 are
            // written without their prefixes, as "W/m^2" and "W/cm^2".
            switch (unit)
            {
                case SRMUnit.dBm:
                    return "dBm";
                case SRMUnit.dBV:
                    return "dBV";
                case SRMUnit.dBmV:
                    return "dBmV";
                case SRMUnit.dBµV:
                    return "dBuV";
                case SRMUnit.dBV_per_m:
                    return "dBV/m";
                case SRMUnit.dBmV_per_m:
                    return "dBmV/m";
                case SRMUnit.dBµV_per_m:
                    return "dBuV/m";
                case SRMUnit.dBA_per_m:
                    return "dBA/m";
                case SRMUnit.V_per_m:
                    return "V/m";
                case SRMUnit.A_per_m:
                    return "A/m";
                case SRMUnit.mW_per_m2:
                    return "W/m^2";
                case SRMUnit.µW_per_cm2:
                    return "W/cm^2";
                case SRMUnit.Percent:
                    return "%";
                case SRMUnit.Ampere:
                    return "A";
                case SRMUnit.dBAmpere:
                    return "dBA";
                case SRMUnit.A_IQ:
                    return "A";
                case SRMUnit.A_per_m_IQ:
                    return "A/m";
                case SRMUnit.VoltRms_IQ:
                    return "V";
                case SRMUnit.V_per_m_IQ:
                    return "V/m";
                default:
                    throw new NotImplementedException("unit not implemented");
            }
        }

        /// <summary>
        /// string to unit enum
        /// </summary>
        /// <param name="unitString">string</param>
        /// <returns>destination enum</returns>
        public static SRMUnit GetUnitOutOfString(string unitString)
        {
            // Null or empty text is rejected up front with the same NotImplementedException the
            // unmatched case throws, so callers see one exception type for any unreadable unit.
            if (string.IsNullOrEmpty(unitString))
            {
                throw new NotImplementedException("unit string not implemented");
            }

            // Matching is exact and case-sensitive. The shared texts resolve to the plain units,
            // so "A" yields Ampere, "A/m" yields A_per_m and "V/m" yields V_per_m, and "V" has no
            // case here and throws.
            switch (unitString)
           {
                case "dBm":
                    return SRMUnit.dBm;
                case "dBV":
                    return SRMUnit.dBV;
                case "dBmV":
                    return SRMUnit.dBmV;
                case "dBuV":
                    return SRMUnit.dBµV;
                case "dBV/m":
                    return SRMUnit.dBV_per_m;
                case "dBmV/m":
                    return SRMUnit.dBmV_per_m;
                case "dBuV/m":
                    return SRMUnit.dBµV_per_m;
                case "dBA/m":
                    return SRMUnit.dBA_per_m;
                case "V/m":
                    return SRMUnit.V_per_m;
                case "A/m":
                    return SRMUnit.A_per_m;
                case "W/m^2":
                    return SRMUnit.mW_per_m2;
                case "W/cm^2":
                    return SRMUnit.µW_per_cm2;
                case "%":
                    return SRMUnit.Percent;
                case "A":
                    return SRMUnit.Ampere;
                case "dBA":
                    return SRMUnit.dBAmpere;
            }

            throw new NotImplementedException("unit string not implemented");
        }

        /// <summary>
        /// worldunit enum to string
        /// </summary>
        /// <param name="unit">enum value</param>
        /// <returns>string</returns>
        public static string GetWorldUnitString(WorldUnit unit)
        {
            // Plain world units are written as their letter and the IQ variants with an "_IQ"
            // suffix, so IQ_B becomes "B_IQ"; the reader below uses the same seven strings.
            switch (unit)
            {
                case WorldUnit.A:
                    return "A";
                case WorldUnit.IQ_A:
                    return "A_IQ";
                case WorldUnit.B:
                    return "B";
                case WorldUnit.IQ_B:
                    return "B_IQ";
                case WorldUnit.C:
                    return "C";
                case WorldUnit.D:
                    return "D";
                case WorldUnit.IQ_D:
                    return "D_IQ";
                default:
                    throw new NotImplementedException("World UNit not implemented");
            }
        }

        /// <summary>
        /// string to worldunit enum
        /// </summary>
        /// <param name="worldunit">string</param>
        /// <returns>destination enum</returns>
        public static WorldUnit GetWorldUnitOutOfString(string worldunit)
        {
            // Only text carrying the "_IQ" suffix selects an IQ member, so "B" alone gives
            // WorldUnit.B.
            if (worldunit == "A")
            {
                return WorldUnit.A;
            }

            if (worldunit == "A_IQ")
            {
                return WorldUnit.IQ_A;
            }

            if (worldunit == "B")
            {
                return WorldUnit.B;
            }

            if (worldunit == "B_IQ")
            {
                return WorldUnit.IQ_B;
            }

            if (worldunit == "C")
            {
                return WorldUnit.C;
            }

            if (worldunit == "D")
            {
                return WorldUnit.D;
            }

            if (worldunit == "D_IQ")
            {
                return WorldUnit.IQ_D;
            }

            throw new NotImplementedException("World unit not implemented");
        }

        /// <summary>
        /// axis enum to string
        /// </summary>
        /// <param name="aAxisDirection">enum value</param>
        /// <returns>string</returns>
        public static string GetAxisDirectionString(AxisDirection aAxisDirection)
        {
            // Each axis is written by its member name, including the mixed-case "Single";
            // GetAxisDirectionOutOfString uses the same five strings.
            switch (aAxisDirection)
            {
                case AxisDirection.X:
                    return "X";
                case AxisDirection.Y:
                    return "Y";
                case AxisDirection.Z:
                    return "Z";
                case AxisDirection.RSS:
                    return "RSS";
                case AxisDirection.Single:
                    return "Single";
                default:
                    throw new NotImplementedException("Axis not implemented");
            }
        }

        /// <summary>
        /// string to axis enum
        /// </summary>
        /// <param name="aAxisDirectionString">string</param>
        /// <returns>destination enum</returns>
        public static AxisDirection GetAxisDirectionOutOfString(string aAxisDirectionString)
        {
            // Case-sensitive, so "single" or "rss" throw NotImplementedException.
            if (aAxisDirectionString == "X")
            {
                return AxisDirection.X;
            }

            if (aAxisDirectionString == "Y")
            {
                return AxisDirection.Y;
            }

            if (aAxisDirectionString == "Z")
            {
                return AxisDirection.Z;
            }

            if (aAxisDirectionString == "RSS")
            {
                return AxisDirection.RSS;
            }

            if (aAxisDirectionString == "Single")
            {
                return AxisDirection.Single;
            }

            throw new NotImplementedException("Axis Direction not implemented");
        }

        /// <summary>
        /// VBW mode to string
        /// </summary>
        /// <param name="vbwmode">enum value</param>
        /// <returns>enum value</returns>
        public static string GetVbwModeString(VbwMode vbwmode)
        {
            // VBW mode is stored as "On" or "Off" in mixed case, whereas GetNoiseCapString and
            // GetCorrectionModeString write "ON" and "OFF". Each reader is case-sensitive, so the
            // two spellings are not interchangeable between fields.
            switch (vbwmode)
            {
                case VbwMode.On:
                    return "On";
                case VbwMode.Off:
                    return "Off";
                default:
                    throw new NotImplementedException("VbwMode not implemented");
            }
        }

        /// <summary>
        /// string to vbw mode
        /// </summary>
        /// <param name="vbwmode">string</param>
        /// <returns>destination enum</returns>
        public static VbwMode GetVbwModeOutOfString(string vbwmode)
        {
            // Only "On" and "Off" are accepted; the upper-case "ON" written by other methods
            // throws NotImplementedException here.
            if (vbwmode == "On")
            {
                return VbwMode.On;
            }

            if (vbwmode == "Off")
            {
                return VbwMode.Off;
            }

            throw new NotImplementedException("VbwMode not implemented");
        }

        /// <summary>
        /// sensitivity to string
        /// </summary>
        /// <param name="sensitivity">enum</param>
        /// <returns>string</returns>
        public static string GetSensitivityString(Sensitivity sensitivity)
        {
            // Sensitivity is written in capitals, and GetSensitivityOutOfString accepts only HIGH,
            // NORMAL and LOW.
            switch (sensitivity)
            {
                case Sensitivity.High:
                    return "HIGH";
                case Sensitivity.Normal:
                    return "NORMAL";
                case Sensitivity.Low:
                    return "LOW";
                default:
                    throw new NotImplementedException("Sensitivity enum parameter not implemented");
            }
        }

        /// <summary>
        /// string to sensitivity
        /// </summary>
        /// <param name="sensitivity">string</param>
        /// <returns>destination enum</returns>
        public static Sensitivity GetSensitivityOutOfString(string sensitivity)
        {
            if (sensitivity == "HIGH")
            {
                return Sensitivity.High;
            }

            if (sensitivity == "NORMAL")
            {
                return Sensitivity.Normal;
            }

            if (sensitivity == "LOW")
            {
                return Sensitivity.Low;
            }

            throw new NotImplementedException("Sensitivity enum parameter not implemented");
        }
       
        /// <summary>
        /// average method to string
        /// </summary>
        /// <param name="method">enum</param>
        /// <returns>string</returns>
        public static string GetAverageMethodString(AvgMethod method)
        {
            // The average method is stored as "Number" or "Time" in mixed case. Any other
            // AvgMethod value throws NotImplementedException, as does any other text in
            // GetAverageMethodOutOfString.
            if (method == AvgMethod.Number)
            {
                return "Number";
            }

            if (method == AvgMethod.Time)
            {
                return "Time";
            }

            throw new NotImplementedException("AverageMethod not implemented");
        }

        /// <summary>
        /// string to average method
        /// </summary>
        /// <param name="method">string</param>
        /// <returns>destination enum</returns>
        public static AvgMethod GetAverageMethodOutOfString(string method)
        {
            if (method == "Number")
            {
                return AvgMethod.Number;
            }

            if (method == "Time")
            {
                return AvgMethod.Time;
            }

            throw new NotImplementedException("AverageMethod not implemented");
        }

        /// <summary>
        /// convert trace type
        /// </summary>
        /// <param name="tracetype">enum value</param>
        /// <returns>corresponding string</returns>
        public static string GetTraceTypString(TraceTypes tracetype)
        {
            switch (tracetype)
            {
                case TraceTypes.Act:
                    return "ACT";
                case TraceTypes.Avg:
                    return "AVG";
                case TraceTypes.Max:
                    return "MAX";
                case TraceTypes.MxA:
                    return "MAX_AVG";
                case TraceTypes.Min:
                    return "MIN";
                case TraceTypes.MnA:
                    return "MIN_AVG";
                case TraceTypes.SpA:
                    return "SAVG";
                case TraceTypes.Std:
                    return "STD";
                case TraceTypes.RMS:
                    return "RMS";
                case TraceTypes.Peak:
                    return "PEAK";
                case TraceTypes.MaxRMS:
                    return "MAX_RMS";
                case TraceTypes.MaxPeak:
                    return "MAX_PEAK";
                case TraceTypes.I:
                    return "I";
                case TraceTypes.Q:
                    return "Q";

                // Signal-specific members are written as a signal prefix followed by a short
                // statistic code (ACT, AVG, MAX, MIN, MNA, MXA, STD). Rs0Act is written "RS0ACT",
                // while the other Rs0 members start with "Rs0". Of these texts, only the ACT, AVG,
                // MAX, MIN and STD forms for PSS and SSS coincide with keys of
                // GetTraceTypesOutOfString.
                case TraceTypes.PssAct:
                    return "PSSACT";
                case TraceTypes.PssAvg:
                    return "PSSAVG";
                case TraceTypes.PssMax:
                    return "PSSMAX";
                case TraceTypes.PssMin:
                    return "PSSMIN";
                case TraceTypes.PssMnA:
                    return "PSSMNA";
                case TraceTypes.PssMxA:
                    return "PSSMXA";
                case TraceTypes.PssStd:
                    return "PSSSTD";
                case TraceTypes.Rs0Act:
                    return "RS0ACT";
                case TraceTypes.Rs0Avg:
                    return "Rs0AVG";
                case TraceTypes.Rs0Max:
                    return "Rs0MAX";
                case TraceTypes.Rs0Min:
                    return "Rs0MIN";
                case TraceTypes.Rs0MnA:
                    return "Rs0MNA";
                case TraceTypes.Rs0MxA:
                    return "Rs0MXA";
                case TraceTypes.Rs0Std:
                    return "Rs0STD";

                case TraceTypes.Rs1Act:
                    return "RS1ACT";
                case TraceTypes.Rs1Avg:
                    return "RS1AVG";
                case TraceTypes.Rs1Max:
                    return "RS1MAX";
                case TraceTypes.Rs1Min:
                    return "RS1MIN";
                case TraceTypes.Rs1MnA:
                    return "RS1MNA";
                case TraceTypes.Rs1MxA:
                    return "RS1MXA";
                case TraceTypes.Rs1Std:
                    return "RS1STD";

                case TraceTypes.Rs2Act:
                    return "RS2ACT";
                case TraceTypes.Rs2Avg:
                    return "RS2AVG";
                case TraceTypes.Rs2Max:
                    return "RS2MAX";
                case TraceTypes.Rs2Min:
                    return "RS2MIN";
                case TraceTypes.Rs2MnA:
                    return "RS2MNA";
                case TraceTypes.Rs2MxA:
                    return "RS2MXA";
                case TraceTypes.Rs2Std:
                    return "RS2STD";

                case TraceTypes.Rs3Act:
                    return "RS3ACT";
                case TraceTypes.Rs3Avg:
                    return "RS3AVG";
                case TraceTypes.Rs3Max:
                    return "RS3MAX";
                case TraceTypes.Rs3Min:
                    return "RS3MIN";
                case TraceTypes.Rs3MnA:
                    return "RS3MNA";
                case TraceTypes.Rs3MxA:
                    return "RS3MXA";
                case TraceTypes.Rs3Std:
                    return "RS3STD";

                case TraceTypes.RsAvgAct:
                    return "RSAVGACT";
                case TraceTypes.RsAvgAvg:
                    return "RSAVGAVG";
                case TraceTypes.RsAvgMax:
                    return "RSAVGMAX";
                case TraceTypes.RsAvgMin:
                    return "RSAVGMIN";
                case TraceTypes.RsAvgMnA:
                    return "RSAVGMNA";
                case TraceTypes.RsAvgMxA:
                    return "RSAVGMXA";
                case TraceTypes.RsAvgStd:
                    return "RSAVGSTD";

                case TraceTypes.RsMaxAct:
                    return "RSMAXACT";
                case TraceTypes.RsMaxAvg:
                    return "RSMAXAVG";
                case TraceTypes.RsMaxMax:
                    return "RSMAXMAX";
                case TraceTypes.RsMaxMin:
                    return "RSMAXMIN";
                case TraceTypes.RsMaxMnA:
                    return "RSMAXMNA";
                case TraceTypes.RsMaxMxA:
                    return "RSMAXMXA";
                case TraceTypes.RsMaxStd:
                    return "RSMAXSTD";

                case TraceTypes.RsSumAct:
                    return "RSSUMACT";
                case TraceTypes.RsSumAvg:
                    return "RSSUMAVG";
                case TraceTypes.RsSumMax:
                    return "RSSUMMAX";
                case TraceTypes.RsSumMin:
                    return "RSSUMMIN";
                case TraceTypes.RsSumMnA:
                    return "RSSUMMNA";
                case TraceTypes.RsSumMxA:
                    return "RSSUMMXA";
                case TraceTypes.RsSumStd:
                    return "RSSUMSTD";

                case TraceTypes.SssAct:
                    return "SSSACT";
                case TraceTypes.SssAvg:
                    return "SSSAVG";
                case TraceTypes.SssMax:
                    return "SSSMAX";
                case TraceTypes.SssMin:
                    return "SSSMIN";
                case TraceTypes.SssMnA:
                    return "SSSMNA";
                case TraceTypes.SssMxA:
                    return "SSSMXA";
                case TraceTypes.SssStd:
                    return "SSSSTD";

                case TraceTypes.Sss0Act:
                    return "SSS0ACT";
                case TraceTypes.Sss0Avg:
                    return "SSS0AVG";
                case TraceTypes.Sss0Max:
                    return "SSS0MAX";
                case TraceTypes.Sss0Min:
                    return "SSS0MIN";
                case TraceTypes.Sss0MnA:
                    return "SSS0MNA";
                case TraceTypes.Sss0MxA:
                    return "SSS0MXA";

                // Members without a case, such as Sss1Act and the other Sss1 to Sss7, SssMax and
                // SssSum members, and also Sss0Std, throw NotImplementedException here.
                default:
                    throw new NotImplementedException("TraceType not implemented");
            }
        }

        /// <summary>
        /// convert type
        /// </summary>
        /// <param name="value">string</param>
        /// <returns>converted type</returns>
        internal static TraceTypes GetTraceOutOfString(string value)
        {
            // Only the twelve plain trace names are recognised. A signal-specific text such as
            // "PSSACT", and also "I" or "Q", throws NotImplementedException; the signal-specific
            // forms are mapped by GetTraceTypesOutOfString instead.
            if (value == "ACT")
            {
                return TraceTypes.Act;
            }

            if (value == "AVG")
            {
                return TraceTypes.Avg;
            }

            if (value == "MAX")
            {
                return TraceTypes.Max;
            }

            if (value == "MAX_AVG")
            {
                return TraceTypes.MxA;
            }

            if (value == "MIN")
            {
                return TraceTypes.Min;
            }

            if (value == "MIN_AVG")
            {
                return TraceTypes.MnA;
            }

            if (value == "SAVG")
            {
                return TraceTypes.SpA;
            }

            if (value == "STD")
            {
                return TraceTypes.Std;
            }

            if (value == "RMS")
            {
                return TraceTypes.RMS;
            }

            if (value == "PEAK")
            {
                return TraceTypes.Peak;
            }

            if (value == "MAX_RMS")
            {
                return TraceTypes.MaxRMS;
            }

            if (value == "MAX_PEAK")
            {
                return TraceTypes.MaxPeak;
            }

            throw new NotImplementedException("TraceType not implemented");
        }
        
     
        /// <summary>
        /// rbw mode enum to string
        /// </summary>
        /// <param name="mode">enum</param>
        /// <returns>string</returns>
        public static string GetRbwModeString(RbwMode mode)
        {
            // RBW mode is written in capitals as AUTO, INDIVIDUAL or MANUAL, and
            // GetRbwModeOutOfString accepts exactly these three.
            if (mode == RbwMode.Auto)
            {
                return "AUTO";
            }

            if (mode == RbwMode.Individual)
            {
                return "INDIVIDUAL";
            }

            if (mode == RbwMode.Manual)
            {
                return "MANUAL";
            }

            throw new NotImplementedException("RbwMode not implemented");
        }

        /// <summary>
        /// string to rbw mode
        /// </summary>
        /// <param name="mode">string</param>
        /// <returns>destination enum</returns>
        public static RbwMode GetRbwModeOutOfString(string mode)
        {
            if (mode == "AUTO")
            {
                return RbwMode.Auto;
            }

            if (mode == "INDIVIDUAL")
            {
                return RbwMode.Individual;
            }

            if (mode == "MANUAL")
            {
                return RbwMode.Manual;
            }

            throw new NotImplementedException("RbwMode not implemented");
        }

        /// <summary>
        /// noise cap to string
        /// </summary>
        /// <param name="cap">enum</param>
        /// <returns>string</returns>
        public static string GetNoiseCapString(bool cap)
        {
            // Same ON/OFF text as GetCorrectionModeString: true gives "ON", false gives "OFF", and
            // no input throws.
            if (cap)
            {
                return "ON";
            }

            return "OFF";
        }

        /// <summary>
        /// string to noise cap
        /// </summary>
        /// <param name="cap">string</param>
        /// <returns>destination enum</returns>
        public static bool GetNoiseCapOutOfString(string cap)
        {
            // Only the exact upper-case texts are accepted; anything else, including "On" as
            // written by GetVbwModeString, throws NotImplementedException rather than defaulting
            // to false.
            if (cap == "ON")
            {
                return true;
            }

            if (cap == "OFF")
            {
                return false;
            }

            throw new NotImplementedException("NoiseCap not implemented");
        }

        /// <summary>
        /// display condition to string
        /// </summary>
        /// <param name="condition">enum</param>
        /// <returns>string</returns>
        public static string GetDisplayConditionString(MeasurementResolution condition)
        {
            // MeasurementResolution is stored under the display-condition label: Condensed gives
            // "CONDENSED" and Detail gives "DETAIL", and other values throw
            // NotImplementedException.
            if (condition == MeasurementResolution.Condensed)
            {
                return "CONDENSED";
            }

            if (condition == MeasurementResolution.Detail)
            {
                return "DETAIL";
            }

            throw new NotImplementedException("DisplayCondition not implemented");
        }

        /// <summary>
        /// string to display condition
        /// </summary>
        /// <param name="condition">string</param>
        /// <returns>destination enum</returns>
        public static MeasurementResolution GetDisplayConditionOutOfString(string condition)
        {
            if (condition == "CONDENSED")
            {
                return MeasurementResolution.Condensed;
            }

            if (condition == "DETAIL")
            {
                return MeasurementResolution.Detail;
            }

            throw new NotImplementedException("DisplayCondition not implemented");
        }

        /// <summary>
        /// display type to string
        /// </summary>
        /// <param name="display">enum</param>
        /// <returns>string</returns>
        public static string GetDisplayString(DisplayType display)
        {
            // Five display types are written: TABLE, BARGRAPH, EXTERNAL, SCAN and VALUE.
            if (display == DisplayType.Table)
            {
                return "TABLE";
            }

            if (display == DisplayType.Bargraph)
            {
                return "BARGRAPH";
            }

            if (display == DisplayType.External)
            {
                return "EXTERNAL";
            }

            if (display == DisplayType.Scan)
            {
                return "SCAN";
            }

            if (display == DisplayType.Value)
            {
                return "VALUE";
            }

            throw new NotImplementedException("DisplayCondition not implemented");
        }

        /// <summary>
        /// scan mode to string for field SCAN
        /// </summary>
        /// <param name="display">enum that is writen</param>
        /// <returns>string type of scan</returns>
        public static string GetScanModeString(ScanMode display)
        {
            // Continuous gives "CONTINUOUS" and Discrete gives "DISCRETE"; any other ScanMode
            // value throws NotImplementedException.
            if (display == ScanMode.Continuous)
            {
                return "CONTINUOUS";
            }

            if (display == ScanMode.Discrete)
            {
                return "DISCRETE";
            }

            throw new NotImplementedException("DisplayCondition not implemented");
        }

        /// <summary>
        /// string to display
        /// </summary>
        /// <param name="display">string</param>
        /// <returns>destination enum</returns>
        public static DisplayType GetDisplayOutOfString(string display)
        {
            // Only the first two display texts are mapped; "EXTERNAL", "SCAN" and "VALUE" from
            // GetDisplayString throw NotImplementedException here.
            if (display == "TABLE")
            {
                return DisplayType.Table;
            }

            if (display == "BARGRAPH")
            {
                return DisplayType.Bargraph;
            }

            throw new NotImplementedException("DisplayCondition not implemented");
        }

        /// <summary>
        /// noise flag to string
        /// </summary>
        /// <param name="flag">enum</param>
        /// <returns>string</returns>
        public static string GetNoiseFlagString(NoiseFlag flag)
        {
            // Noise flags are written in capitals as LOW, OK or UNCHECKED; GetNoiseFlagOutOfString
            // maps exactly these back and throws NotImplementedException otherwise.
            if (flag == NoiseFlag.Low)
            {
                return "LOW";
            }

            if (flag == NoiseFlag.Ok)
            {
                return "OK";
            }

            if (flag == NoiseFlag.Unchecked)
            {
                return "UNCHECKED";
            }

            throw new NotImplementedException("NoiseFlags not implemented");
        }

        /// <summary>
        /// string to noise flag
        /// </summary>
        /// <param name="flag">string</param>
        /// <returns>destination enum</returns>
        public static NoiseFlag GetNoiseFlagOutOfString(string flag)
        {
            if (flag == "LOW")
            {
                return NoiseFlag.Low;
            }

            if (flag == "OK")
            {
                return NoiseFlag.Ok;
            }

            if (flag == "UNCHECKED")
            {
                return NoiseFlag.Unchecked;
            }

            throw new NotImplementedException("NoiseFlags not implemented");
        }


        /// <summary>
        /// convert boolean value to string
        /// </summary>
        /// <param name="isOn">boolean value</param>
        /// <returns>enumation string</returns>
        public static string GetCorrectionModeString(bool isOn)
        {
            if (isOn)
            {
                return "ON";
            }

            return "OFF";
        }

        /// <summary>
        /// convert it from string value
        /// </summary>
        /// <param name="modestring">enumeration value string</param>
        /// <returns>boolean value</returns>
        public static bool GetCorrectionModeOutOfString(string modestring)
        {
            // Accepts only the exact "ON" and "OFF"; any other text, empty included, throws
            // NotImplementedException instead of falling back to false.
            if (modestring == "ON")
            {
                return true;
            }

            if (modestring == "OFF")
            {
                return false;
            }

            throw new NotImplementedException("CorrectionModeString not implemented");
        }

        /// <summary>
        /// convert altitude to  altitude string value
        /// </summary>
        /// <param name="altitude">altitude value</param>
        /// <param name="selectedAltitude">gps mode</param>
        /// <param name="provider">format provider</param>
        /// <returns>formated string</returns>
        public static string WriteAltitude(double altitude, GPSAltitude selectedAltitude, IFormatProvider provider)
        {
            // Passes altitude, the chosen GPSAltitude mode and the provider unchanged to
            // GpsHelper.GpsAltitudeToString, which decides the text format.
            return GpsHelper.GpsAltitudeToString(altitude, selectedAltitude, provider);
        }             

        /// <summary>
        /// convert latitude to latitude value
        /// </summary>
        /// <param name="latitude">latitude value</param>
        /// <param name="format">gps format</param>
        /// <param name="provider">format provider</param>
        /// <returns>formated string</returns>
        public static string WriteLatitude(double latitude, GPSFormat format, IFormatProvider provider)
        {
            // Latitude and longitude go through the same GpsHelper.GpsValueToString call and
            // differ only in the boolean argument: true here, false in WriteLongitude.
            return GpsHelper.GpsValueToString(latitude, format, true, provider);
        }

        /// <summary>
        /// convert longitude to longitude value
        /// </summary>
        /// <param name="longitude">longitude value</param>
        /// <param name="format">gps fromat</param>
        /// <param name="provider">format provider</param>
        /// <returns>formated string</returns>
        public static string WriteLongitude(double longitude, GPSFormat format, IFormatProvider provider)
        {
            return GpsHelper.GpsValueToString(longitude, format, false, provider);
        }

        /// <summary>
        /// TriggerMode to string
        /// </summary>
        /// <param name="triggerMode">TriggerMode</param>
        /// <returns>string</returns>
        public static string GetTriggerModeString(TriggerMode triggerMode)
        {
            // Trigger modes are written by their member names (FREE_RUN, MULTI, SINGLE, TIME,
            // USER). "TIME" is also a StoringMode text, so which enum a "TIME" value becomes
            // depends only on which reader is called.
            if (triggerMode == TriggerMode.FREE_RUN)
            {
                return "FREE_RUN";
            }

            if (triggerMode == TriggerMode.MULTI)
            {
                return "MULTI";
            }

            if (triggerMode == TriggerMode.SINGLE)
            {
                return "SINGLE";
            }

            if (triggerMode == TriggerMode.TIME)
            {
                 return "TIME";
            }

            if (triggerMode == TriggerMode.USER)
            {
                return "USER";
            }

            throw new NotImplementedException("TriggerMode not implemented");
        }

        /// <summary>
        /// string to TriggerMode
        /// </summary>
        /// <param name="value">string TriggerMode</param>
        /// <returns>destination enum TriggerMode</returns>
        internal static TriggerMode GetTriggerModeOutOfString(string value)
        {
            // Reads back exactly the five texts of GetTriggerModeString; unmatched text throws
            // NotImplementedException.
            if (value == "FREE_RUN")
            {
                return TriggerMode.FREE_RUN;
            }

            if (value == "MULTI")
            {
                return TriggerMode.MULTI;
            }

            if (value == "SINGLE")
            {
                return TriggerMode.SINGLE;
            }

            if (value == "TIME")
            {
                return TriggerMode.TIME;
            }

            if (value == "USER")
            {
                return TriggerMode.USER;
            }

            throw new NotImplementedException("TriggerMode not implemented");
        }       

        /// <summary>
        /// Trigger edge to string
        /// </summary>
        /// <param name="triggerEdge">Trigger edge</param>
        /// <returns>string</returns>
        public static string GetTriggerEdgeString(TriggerEdge triggerEdge)
        {
            // Edges are written as "NEGATIV" and "POSITIV", the member names as they stand; unlike
            // most converters in this class, failures here throw ArgumentException.
            if (triggerEdge == TriggerEdge.NEGATIV)
            {
                return "NEGATIV";
            }

            if (triggerEdge == TriggerEdge.POSITIV)
            {
                return "POSITIV";
            }

            throw new ArgumentException("TriggerEdge couldn't be interpreted");
        }

        /// <summary>
        /// string to TriggerEdge
        /// </summary>
        /// <param name="triggerEdge">string TriggerEdge</param>
        /// <returns>destination enum TriggerEdge</returns>
        public static TriggerEdge GetTriggerEdgeOutOfString(string triggerEdge)
        {
            // The spelling must match exactly, so "NEGATIVE" or "Positiv" throw ArgumentException.
            if (triggerEdge == "NEGATIV")
            {
                return TriggerEdge.NEGATIV;
            }

            if (triggerEdge == "POSITIV")
            {
                return TriggerEdge.POSITIV;
            }

            throw new ArgumentException("TriggerEdge couldn't be interpreted");
        }     

        /// <summary>
        /// read comment stream
        /// </summary>
        /// <param name="aVoiceFileName">comment</param>
        /// <returns>stream</returns>
        internal static Stream GetCommentStreamFromFile(string aVoiceFileName)
        {
            // Reads the whole file into memory and wraps the bytes in a new MemoryStream. The file
            // is closed before the method returns, and the stream stays readable from position 0
            // even if the file is later moved or deleted. File.ReadAllBytes throws, for example
            // FileNotFoundException, when the path cannot be read, and that exception reaches the
            // caller.
            return new MemoryStream(File.ReadAllBytes(aVoiceFileName));
        }

        /// <summary>
        /// parse a string to double disregard culture format expecting the decimal point as separator
        /// </summary>
        /// <param name="aDoubleAsString">string to parse</param>
        /// <returns>value in double</returns>
        internal static double ParseDouble(string aDoubleAsString)
        {
            // Every comma is replaced by a point before parsing with the en-US culture, so "1,5"
            // and "1.5" both give 1.5, but "1,234.5" becomes "1.234.5" and throws FormatException.
            // The default style of double.Parse allows an exponent, so "1E-05" parses here
            // although ReadValue returns false for it. A null argument throws
            // NullReferenceException from Replace.
            return double.Parse(aDoubleAsString.Replace(",", "."), CultureInfo.CreateSpecificCulture("en-us"));
        }

        /// <summary>
        /// parse string to float
        /// </summary>
        /// <param name="aFloatAsString">the float as string</param>
        /// <returns>the converted value</returns>
        internal static float ParseFloat(string aFloatAsString)
        {
            /* in model we use point as separator allways
             * so parse it  with a new cultureinfo ( currentculture not used because allways use point) */
            return float.Parse(aFloatAsString.Replace(",", "."), CultureInfo.CreateSpecificCulture("en-us"));
        }

        /// <summary>
        /// store datetimeformat for exort
        /// </summary>
        /// <param name="datetimeformatProvider">provider</param>
        public static void setExportProvider(IFormatProvider datetimeformatProvider)
        {
            // Overwrites the single static provider shared by every caller in the process, so the
            // last call wins; passing null sends the export methods back to the current culture.
            _exportDateTimeProvider = datetimeformatProvider;
        }
        #endregion Methods

        /// <summary>
        /// get cellsync from string
        /// </summary>
        /// <param name="_astring">cellsync string</param>
        /// <returns>cellsync</returns>
        public static CellSync GetCellSyncOutOfString(string _astring)
        {
            // CellSync is only read here: "SYNC" and "NO_SYNC" map to their members, and any other
            // text, lower case included, throws NotImplementedException.
            if (_astring == "SYNC")
            {
                return CellSync.SYNC;
            }

            if (_astring == "NO_SYNC")
            {
                return CellSync.NO_SYNC;
            }

            throw new NotImplementedException("CellSyncCondition not implemented");
        }

        /// <summary>
        /// get cplength from string
        /// </summary>
        /// <param name="_astring">cplength as string</param>
        /// <returns>cplength</returns>
        public static CpLength GetCpLengthOutOfString(string _astring)
        {
            // "NORMAL" and "EXTENDED" are the only accepted texts; anything else throws
            // NotImplementedException.
            if (_astring == "NORMAL")
            {
                return CpLength.NORMAL;
            }

            if (_astring == "EXTENDED")
            {
                return CpLength.EXTENDED;
            }

            throw new NotImplementedException("CpLengthCondition not implemented");
        }

        /// <summary>
        /// get string of signal type
        /// </summary>
        /// <param name="aSignalType">signal type</param>
        /// <returns>signal type corresponding string</returns>
        public static string Signal(SignalTypes aSignalType)
        {
            // Signals are written with a space between the family and its index or qualifier, so
            // Rs0 becomes "RS 0" and SssMax becomes "SSS Max". A value with no case returns an
            // empty string instead of throwing.
            switch (aSignalType)
            {
                case SignalTypes.Pss:
                    return "PSS";
                case SignalTypes.Rs0:
                    return "RS 0";
                case SignalTypes.Rs1:
                    return "RS 1";
                case SignalTypes.Rs2:
                    return "RS 2";
                case SignalTypes.Rs3:
                    return "RS 3";
                case SignalTypes.RsAvg:
                    return "RS Avg";
                case SignalTypes.RsMax:
                    return "RS Max";
                case SignalTypes.RsSum:
                    return "RS Sum";
                case SignalTypes.Sss:
                    return "SSS";
                case SignalTypes.Sss0:
                    return "SSS 0";
                case SignalTypes.Sss1:
                    return "SSS 1";
                case SignalTypes.Sss2:
                    return "SSS 2";
                case SignalTypes.Sss3:
                    return "SSS 3";
                case SignalTypes.Sss4:
                    return "SSS 4";
                case SignalTypes.Sss5:
                    return "SSS 5";
                case SignalTypes.Sss6:
                    return "SSS 6";
                case SignalTypes.Sss7:
                    return "SSS 7";
                case SignalTypes.SssMax:
                    return "SSS Max";
                case SignalTypes.SssSum:
                    return "SSS Sum";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// string representation to enum
        /// </summary>
        /// <param name="aSignalString">string representation</param>
        /// <returns>enum</returns>
        public static SignalTypes Signal(string aSignalString)
        {
            // Reverses the writer above for all nineteen texts. Anything else, including null, the
            // empty string the writer returns for an unmapped value, or a lower-case variant,
            // silently yields Pss, so an unreadable signal looks the same as a real "PSS".
            switch (aSignalString)
            {
                case "PSS":
                    return SignalTypes.Pss;
                case "RS 0":
                    return SignalTypes.Rs0;
                case "RS 1":
                    return SignalTypes.Rs1;
                case "RS 2":
                    return SignalTypes.Rs2;
                case "RS 3":
                    return SignalTypes.Rs3;
                case "RS Avg":
                    return SignalTypes.RsAvg;
                case "RS Max":
                    return SignalTypes.RsMax;
                case "RS Sum":
                    return SignalTypes.RsSum;
                case "SSS":
                    return SignalTypes.Sss;
                case "SSS 0":
                    return SignalTypes.Sss0;
                case "SSS 1":
                    return SignalTypes.Sss1;
                case "SSS 2":
                    return SignalTypes.Sss2;
                case "SSS 3":
                    return SignalTypes.Sss3;
                case "SSS 4":
                    return SignalTypes.Sss4;
                case "SSS 5":
                    return SignalTypes.Sss5;
                case "SSS 6":
                    return SignalTypes.Sss6;
                case "SSS 7":
                    return SignalTypes.Sss7;
                case "SSS Max":
                    return SignalTypes.SssMax;
                case "SSS Sum":
                    return SignalTypes.SssSum;
                default:
                    return SignalTypes.Pss;
            }
        }

        /// <summary>
        /// get type of trace
        /// </summary>
        /// <param name="_astring">trace type as string</param>
        /// <returns>trace type</returns>
        public static TraceTypes GetTraceTypesOutOfString(string _astring)
        {
            // Keys have the shape of a Signal text followed directly by a statistic code; for
            // example, "RS 0" + "MAX_AVG" gives "RS 0MAX_AVG", which is read as Rs0MxA. PSS and
            // SSS have no space because their Signal texts have none. The codes are ACT, MAX,
            // MAX_AVG, AVG, MIN_AVG, MIN and STD.
            switch (_astring)
            {
                // non-ldc specific results
                case "PSSACT":
                    return TraceTypes.PssAct;
                case "SSSACT":
                    return TraceTypes.SssAct;
                case "RS AvgACT":
                    return TraceTypes.RsAvgAct;
                case "RS MaxACT":
                    return TraceTypes.RsMaxAct;
                case "RS 0ACT":
                    return TraceTypes.Rs0Act;
                case "RS 1ACT":
                    return TraceTypes.Rs1Act;
                case "RS 2ACT":
                    return TraceTypes.Rs2Act;
                case "RS 3ACT":
                    return TraceTypes.Rs3Act;
                case "RS SumACT":
                    return TraceTypes.RsSumAct;
                case "PSSMAX":
                    return TraceTypes.PssMax;
                case "SSSMAX":
                    return TraceTypes.SssMax;
                case "RS AvgMAX":
                    return TraceTypes.RsAvgMax;
                case "RS MaxMAX":
                    return TraceTypes.RsMaxMax;
                case "RS 0MAX":
                    return TraceTypes.Rs0Max;
                case "RS 1MAX":
                    return TraceTypes.Rs1Max;
                case "RS 2MAX":
                    return TraceTypes.Rs2Max;
                case "RS 3MAX":
                    return TraceTypes.Rs3Max;
                case "RS SumMAX":
                    return TraceTypes.RsSumMax;
                case "PSSMAX_AVG":
                    return TraceTypes.PssMxA;
                case "SSSMAX_AVG":
                    return TraceTypes.SssMxA;
                case "RS AvgMAX_AVG":
                    return TraceTypes.RsAvgMxA;
                case "RS MaxMAX_AVG":
                    return TraceTypes.RsMaxMxA;
                case "RS 0MAX_AVG":
                    return TraceTypes.Rs0MxA;
                case "RS 1MAX_AVG":
                    return TraceTypes.Rs1MxA;
                case "RS 2MAX_AVG":
                    return TraceTypes.Rs2MxA;
                case "RS 3MAX_AVG":
                    return TraceTypes.Rs3MxA;
                case "RS SumMAX_AVG":
                    return TraceTypes.RsSumMxA;
                case "PSSAVG":
                    return TraceTypes.PssAvg;
                case "SSSAVG":
                    return TraceTypes.SssAvg;
                case "RS AvgAVG":
                    return TraceTypes.RsAvgAvg;
                case "RS MaxAVG":
                    return TraceTypes.RsMaxAvg;
                case "RS 0AVG":
                    return TraceTypes.Rs0Avg;
                case "RS 1AVG":
                    return TraceTypes.Rs1Avg;
                case "RS 2AVG":
                    return TraceTypes.Rs2Avg;
                case "RS 3AVG":
                    return TraceTypes.Rs3Avg;
                case "RS SumAVG":
                    return TraceTypes.RsSumAvg;
                case "PSSMIN_AVG":
                    return TraceTypes.PssMnA;
                case "SSSMIN_AVG":
                    return TraceTypes.SssMnA;
                case "RS AvgMIN_AVG":
                    return TraceTypes.RsAvgMnA;
                case "RS MaxMIN_AVG":
                    return TraceTypes.RsMaxMnA;
                case "RS 0MIN_AVG":
                    return TraceTypes.Rs0MnA;
                case "RS 1MIN_AVG":
                    return TraceTypes.Rs1MnA;
                case "RS 2MIN_AVG":
                    return TraceTypes.Rs2MnA;
                case "RS 3MIN_AVG":
                    return TraceTypes.Rs3MnA;
                case "RS SumMIN_AVG":
                    return TraceTypes.RsSumMnA;
                case "PSSMIN":
                    return TraceTypes.PssMin;
                case "SSSMIN":
                    return TraceTypes.SssMin;
                case "RS AvgMIN":
                    return TraceTypes.RsAvgMin;
                case "RS MaxMIN":
                    return TraceTypes.RsMaxMin;
                case "RS 0MIN":
                    return TraceTypes.Rs0Min;
                case "RS 1MIN":
                    return TraceTypes.Rs1Min;
                case "RS 2MIN":
                    return TraceTypes.Rs2Min;
                case "RS 3MIN":
                    return TraceTypes.Rs3Min;
                case "RS SumMIN":
                    return TraceTypes.RsSumMin;
                case "PSSSTD":
                    return TraceTypes.PssStd;
                case "SSSSTD":
                    return TraceTypes.SssStd;
                case "RS AvgSTD":
                    return TraceTypes.RsAvgStd;
                case "RS MaxSTD":
                    return TraceTypes.RsMaxStd;
                case "RS 0STD":
                    return TraceTypes.Rs0Std;
                case "RS 1STD":
                    return TraceTypes.Rs1Std;
                case "RS 2STD":
                    return TraceTypes.Rs2Std;
                case "RS 3STD":
                    return TraceTypes.Rs3Std;
                case "RS SumSTD":
                    return TraceTypes.RsSumStd;

                // The indexed SSS signals "SSS 0" to "SSS 7" and "SSS Max" and "SSS Sum" follow
                // the same shape, so "SSS 3MIN_AVG" gives Sss3MnA.
                case "SSS 0ACT":
                    return TraceTypes.Sss0Act;
                case "SSS 1ACT":
                    return TraceTypes.Sss1Act;
                case "SSS 2ACT":
                    return TraceTypes.Sss2Act;
                case "SSS 3ACT":
                    return TraceTypes.Sss3Act;
                case "SSS 4ACT":
                    return TraceTypes.Sss4Act;
                case "SSS 5ACT":
                    return TraceTypes.Sss5Act;
                case "SSS 6ACT":
                    return TraceTypes.Sss6Act;
                case "SSS 7ACT":
                    return TraceTypes.Sss7Act;
                case "SSS MaxACT":
                    return TraceTypes.SssMaxAct;
                case "SSS SumACT":
                    return TraceTypes.SssSumAct;
                case "SSS 0MAX":
                    return TraceTypes.Sss0Max;
                case "SSS 1MAX":
                    return TraceTypes.Sss1Max;
                case "SSS 2MAX":
                    return TraceTypes.Sss2Max;
                case "SSS 3MAX":
                    return TraceTypes.Sss3Max;
                case "SSS 4MAX":
                    return TraceTypes.Sss4Max;
                case "SSS 5MAX":
                    return TraceTypes.Sss5Max;
                case "SSS 6MAX":
                    return TraceTypes.Sss6Max;
                case "SSS 7MAX":
                    return TraceTypes.Sss7Max;
                case "SSS MaxMAX":
                    return TraceTypes.SssMaxMax;
                case "SSS SumMAX":
                    return TraceTypes.SssSumMax;
                case "SSS 0MAX_AVG":
                    return TraceTypes.Sss0MxA;
                case "SSS 1MAX_AVG":
                    return TraceTypes.Sss1MxA;
                case "SSS 2MAX_AVG":
                    return TraceTypes.Sss2MxA;
                case "SSS 3MAX_AVG":
                    return TraceTypes.Sss3MxA;
                case "SSS 4MAX_AVG":
                    return TraceTypes.Sss4MxA;
                case "SSS 5MAX_AVG":
                    return TraceTypes.Sss5MxA;
                case "SSS 6MAX_AVG":
                    return TraceTypes.Sss6MxA;
                case "SSS 7MAX_AVG":
                    return TraceTypes.Sss7MxA;
                case "SSS MaxMAX_AVG":
                    return TraceTypes.SssMaxMxA;
                case "SSS SumMAX_AVG":
                    return TraceTypes.SssSumMxA;
                case "SSS 0AVG":
                    return TraceTypes.Sss0Avg;
                case "SSS 1AVG":
                    return TraceTypes.Sss1Avg;
                case "SSS 2AVG":
                    return TraceTypes.Sss2Avg;
                case "SSS 3AVG":
                    return TraceTypes.Sss3Avg;
                case "SSS 4AVG":
                    return TraceTypes.Sss4Avg;
                case "SSS 5AVG":
                    return TraceTypes.Sss5Avg;
                case "SSS 6AVG":
                    return TraceTypes.Sss6Avg;
                case "SSS 7AVG":
                    return TraceTypes.Sss7Avg;
                case "SSS MaxAVG":
                    return TraceTypes.SssMaxAvg;
                case "SSS SumAVG":
                    return TraceTypes.SssSumAvg;
                case "SSS 0MIN_AVG":
                    return TraceTypes.Sss0MnA;
                case "SSS 1MIN_AVG":
                    return TraceTypes.Sss1MnA;
                case "SSS 2MIN_AVG":
                    return TraceTypes.Sss2MnA;
                case "SSS 3MIN_AVG":
                    return TraceTypes.Sss3MnA;
                case "SSS 4MIN_AVG":
                    return TraceTypes.Sss4MnA;
                case "SSS 5MIN_AVG":
                    return TraceTypes.Sss5MnA;
                case "SSS 6MIN_AVG":
                    return TraceTypes.Sss6MnA;
                case "SSS 7MIN_AVG":
                    return TraceTypes.Sss7MnA;
                case "SSS MaxMIN_AVG":
                    return TraceTypes.SssMaxMnA;
                case "SSS SumMIN_AVG":
                    return TraceTypes.SssSumMnA;
                case "SSS 0MIN":
                    return TraceTypes.Sss0Min;
                case "SSS 1MIN":
                    return TraceTypes.Sss1Min;
                case "SSS 2MIN":
                    return TraceTypes.Sss2Min;
                case "SSS 3MIN":
                    return TraceTypes.Sss3Min;
                case "SSS 4MIN":
                    return TraceTypes.Sss4Min;
                case "SSS 5MIN":
                    return TraceTypes.Sss5Min;
                case "SSS 6MIN":
                    return TraceTypes.Sss6Min;
                case "SSS 7MIN":
                    return TraceTypes.Sss7Min;
                case "SSS MaxMIN":
                    return TraceTypes.SssMaxMin;
                case "SSS SumMIN":
                    return TraceTypes.SssSumMin;
                case "SSS 0STD":
                    return TraceTypes.Sss0Std;
                case "SSS 1STD":
                    return TraceTypes.Sss1Std;
                case "SSS 2STD":
                    return TraceTypes.Sss2Std;
                case "SSS 3STD":
                    return TraceTypes.Sss3Std;
                case "SSS 4STD":
                    return TraceTypes.Sss4Std;
                case "SSS 5STD":
                    return TraceTypes.Sss5Std;
                case "SSS 6STD":
                    return TraceTypes.Sss6Std;
                case "SSS 7STD":
                    return TraceTypes.Sss7Std;
                case "SSS MaxSTD":
                    return TraceTypes.SssMaxStd;
                case "SSS SumSTD":
                    return TraceTypes.SssSumStd;
                default:
                    // Unmatched text, including null, returns Sss0Act rather than throwing, so a
                    // misspelt key is read as that trace type with no error.
                    return TraceTypes.Sss0Act;
            }
        }

        /// <summary>
        /// obtain string respresentation from state
        /// </summary>
        /// <param name="aTriggerState">state</param>
        /// <returns>string</returns>
        public static string GetaTriggerState(TriggerState aTriggerState)
        {
            // Trigger states are written by their member names; a value with no case gives an
            // empty string.
            switch (aTriggerState)
            {
                case TriggerState.ARMED:
                    return "ARMED";
                case TriggerState.NO:
                    return "NO";
                case TriggerState.STOPPED:
                    return "STOPPED";
                case TriggerState.TRIGGERED:
                    return "TRIGGERED";
                case TriggerState.WAIT_ARMING:
                    return "WAIT_ARMING";
                case TriggerState.WAIT_HOLDOFF:
                    return "WAIT_HOLDOFF";
                case TriggerState.WAIT_NEXT_TRIGGER:
                    return "WAIT_NEXT_TRIGGER";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// querry unit
        /// </summary>
        /// <returns>unit string</returns>
        public static string GetSketchUnit()
        {
            // The leading space and the brackets are included, so the text can be appended
            // straight after a label.
            return " [m]";
        }

        /// <summary>
        /// Get TriggerState from string
        /// </summary>
        /// <param name="aTriggerState">state as string</param>
        /// <returns>trigger state</returns>
        public static TriggerState GetaTriggerStateFromString(string aTriggerState)
        {
            // Unknown text, including the empty string GetaTriggerState writes for an unmapped
            // state, comes back as NO instead of throwing.
            switch (aTriggerState)
            {
                case "ARMED":
                    return TriggerState.ARMED;
                case "NO":
                    return TriggerState.NO;
                case "STOPPED":
                    return TriggerState.STOPPED;
                case "TRIGGERED":
                    return TriggerState.TRIGGERED;
                case "WAIT_ARMING":
                    return TriggerState.WAIT_ARMING;
                case "WAIT_HOLDOFF":
                    return TriggerState.WAIT_HOLDOFF;
                case "WAIT_NEXT_TRIGGER":
                    return TriggerState.WAIT_NEXT_TRIGGER;
                default:
                    return TriggerState.NO;
            }
        }
                
        /// <summary>
        /// Write the float value as a string with two decimal places.
        /// </summary>
        /// <param name="aFloat">The float value</param>
        /// <returns>The value string</returns>
        public static string WriteFloat(float aFloat)
        {
            // No format provider is passed, so "n2" uses the current thread culture: two rounded
            // decimals with group separators. For example, 1234.567f becomes "1,234.57" under
            // en-US and "1.234,57" under de-DE, so the text varies between machines, unlike the
            // methods that take an IFormatProvider.
            return aFloat.ToString("n2");
        }

        /// <summary>
        /// create string from timespan
        /// </summary>
        /// <param name="aTimeSpan">the timespan</param>
        /// <param name="aLongFormat">flag if result shall be expanded with additional digits</param>
        /// <returns>a string formatted with -hh:mm:ss.000</returns>
        public static string TimeSpanAsString(double aTimeSpan, bool aLongFormat)
        {
            // aTimeSpan is in seconds. The sign is taken here from the original value and
            // everything after works on the absolute value, so a tiny negative span that rounds to
            // zero nanoseconds still gets the leading "-".
            string ret = string.Empty;
            if (aTimeSpan < 0)
            {
                ret = "-";
            }

            // Seconds are scaled to whole nanoseconds. Convert.ToInt64 rounds to the nearest
            // integer, with halves to even, and throws OverflowException for NaN or for spans
            // beyond about 9.2e9 seconds.
            long longNanoseconds = Math.Abs(Convert.ToInt64(aTimeSpan * 1e9));
            // microSeconds holds the nanoseconds below the last whole millisecond, 0 to 999999,
            // and toMicroSeconds holds the rest, a whole number of milliseconds. For 3725.0123456
            // s this gives 3725012345600 ns, a remainder of 345600 and a rest of 3725012000000.
            long microSeconds = longNanoseconds % 1000000;
            long toMicroSeconds = longNanoseconds - microSeconds;

            // TimeSpan counts 100-ns ticks and toMicroSeconds is a multiple of a million, so
            // dividing by 100 is exact; the example gives 37250120000 ticks, that is 1 h 2 min 5 s
            // 12 ms.
            TimeSpan timeSpanMicroSeconds = new TimeSpan(toMicroSeconds / 100);
            // TotalHours keeps every day as hours, so spans longer than 24 h show more than two
            // hour digits instead of wrapping around; it is cut to whole hours, as the minutes
            // follow.
            ret += string.Format("{0:#00}:{1:00}:{2:00}.{3:000}", (long)timeSpanMicroSeconds.TotalHours, timeSpanMicroSeconds.Minutes, timeSpanMicroSeconds.Seconds, timeSpanMicroSeconds.Milliseconds);

            // The short form of the example is "01:02:05.012", and "#00" keeps at least two hour
            // digits, so 125 hours print as "125". The long form appends the remainder through the
            // custom format " 000 00#", which puts a space in front and another after the third
            // digit. 345600 becomes " 345 600", and the full result is "01:02:05.012 345 600".
            if (aLongFormat)
            {
                // append the remaining digits below the millisecond grid
                ret += microSeconds.ToString(" 000 00#");
            }

            // Negative input changes only the prefix: -3725.0123456 gives "-01:02:05.012", or in
            // long form "-01:02:05.012 345 600".
            return ret;
        }
    }
}
