/*
 * Converts text tokens from device data-logger responses into enum values, booleans and DateTime
 * values. Each converter upper-cases its input and compares it exactly against a fixed set of
 * keywords. On a match it writes the value to its out parameter and returns true. On no match it
 * returns false, leaving the out parameter at a default that may also be a valid result. No state
 * is kept between calls, so the converters can be called in any order, but callers must check the
 * return value.
 */
using System;
using System.Globalization;
using Jalvanor.SRM3006.ObjectModel.Utilities;

using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands
{
    /// <summary>
    /// Every member is static and has only its arguments and out parameters to work with, so
    /// concurrent callers do not affect one another.
    /// </summary>
    internal static class ValueConverterDeviceCommunication3006
    {
        #region general
        /// <summary>
        /// SAFETY and MCP both map to Safety, and SAFETY_CONDENSED and MCP_CONDENSED both map to
        /// Safety_Condensed. Matching is exact after upper-casing, so "lte_tdd" gives LteTDD, while
        /// "LTE TDD" with a space falls through to Unknown and false.
        /// </summary>
        internal static bool GetMeasurementType(String value, out MeasurementTypeAlritra measType)
        {
            // The out parameter must be assigned on every path, so it starts at Spectrum and every
            // branch below overwrites it.
            measType = MeasurementTypeAlritra.Spectrum;
            // Upper-casing makes the keyword test case-insensitive; a null value throws from
            // ToUpper, so callers must pass a non-null token.
            value = value.ToUpper();

            if (value == "SPECTRUM")
            {
                measType = MeasurementTypeAlritra.Spectrum;
            }
            else if ((value == "SAFETY") || (value == "MCP"))
            {
                measType = MeasurementTypeAlritra.Safety;
            }
            else if (value == "UMTS")
            {
                measType = MeasurementTypeAlritra.Umts;
            }
            else if (value == "SCOPE")
            {
                measType = MeasurementTypeAlritra.Scope;
            }
            else if (value == "LEVEL")
            {
                measType = MeasurementTypeAlritra.LevelRecorder;
            }
            else if (value == "LTE")
            {
                measType = MeasurementTypeAlritra.Lte;
            }
            else if (value == "LTE_TDD")
            {
                measType = MeasurementTypeAlritra.LteTDD;
            }
            else if (value == "N5G")
            {
                measType = MeasurementTypeAlritra.N5G;
            }
            else if (value == "MIXED")
            {
                measType = MeasurementTypeAlritra.Mixed;
            }
            else if ((value == "SAFETY_CONDENSED") || (value == "MCP_CONDENSED"))
            {
                measType = MeasurementTypeAlritra.Safety_Condensed;
            }
            else
            {
                // Unlike most converters here, an unrecognized keyword sets an explicit Unknown
                // member as well as returning false, so the failure stays visible even if the
                // return value is ignored.
                measType = MeasurementTypeAlritra.Unknown;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps storing-mode keywords such as AUTO_SAVE, COND_FIRST or MR_TIME to StoringMode
        /// members of the same name; a token with surrounding spaces does not match.
        /// </summary>
        internal static bool GetStoreModeType(string value, out StoringMode storeMode)
        {
            storeMode = StoringMode.MAN;
            value = value.ToUpper();

            if (value == "AUTO_SAVE")
                storeMode = StoringMode.AUTO_SAVE;
            else if (value == "COND_ALL")
                storeMode = StoringMode.COND_ALL;
            else if (value == "COND_FIRST")
                storeMode = StoringMode.COND_FIRST;
            else if (value == "MAN")
                storeMode = StoringMode.MAN;
            else if (value == "MEAS_ROUTINE")
                storeMode = StoringMode.MEAS_ROUTINE;
            else if (value == "MR_NUM")
                storeMode = StoringMode.MR_NUM;
            else if (value == "MR_TIME")
                storeMode = StoringMode.MR_TIME;
            else if (value == "MR_USER")
                storeMode = StoringMode.MR_USER;
            else if (value == "TIME")
                storeMode = StoringMode.TIME;
            else
            {
                // As with measurement types, a failed match sets Unknown rather than leaving the
                // initial MAN in place.
                storeMode = StoringMode.Unknown;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Combines two separately sent strings into one value: year, month and day come from the
        /// parsed date, and hour, minute and second come from the parsed time.
        /// </summary>
        internal static bool GetDateTime(string dateStr, string timeStr, out DateTime dateTime)
        {
            // If either parse fails, the caller receives the current local time rather than a
            // parsed value, so the return value must be checked.
            dateTime = DateTime.Now;
            // These initial values are never read, since the out arguments of GetDate and GetTime
            // always replace them.
            DateTime date = DateTime.Now;
            DateTime time = DateTime.Now;

            // The date is parsed first and the method stops at the first failure, so a bad date
            // means the time string is never parsed.
            if (GetDate(dateStr, out date) == false)
                return false;

            if (GetTime(timeStr, out time) == false)
                return false;

            // The constructor drops milliseconds and yields Kind Unspecified, so fractional
            // seconds in the time string are lost and no time zone is attached.
            dateTime = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);

            return true;
        }

        /// <summary>
        /// Parses with CommunicationFormatProvider.DateFormatProvider and DateTimeStyles.None; when
        /// the string holds only a time, DateTime.TryParse fills in the current date, which
        /// GetDateTime ignores because it reads only the clock fields.
        /// </summary>
        public static bool GetTime(string timeStr, out DateTime time)
        {
            // On failure TryParse sets time to DateTime.MinValue; the if/else only passes its
            // result through.
            if (DateTime.TryParse(timeStr, CommunicationFormatProvider.DateFormatProvider, System.Globalization.DateTimeStyles.None, out time) == false)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Uses the same provider as GetTime; a date-only string parses to midnight of that day,
        /// and GetDateTime reads just its year, month and day.
        /// </summary>
        public static bool GetDate(string dateStr, out DateTime date)
        {
            if (DateTime.TryParse(dateStr, CommunicationFormatProvider.DateFormatProvider, System.Globalization.DateTimeStyles.None, out date) == false)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Shared YES/NO parser behind several boolean fields. "YES" gives true and "NO" gives
        /// false; any other token also leaves false but returns false, so only the return value
        /// tells "NO" from unreadable input.
        /// </summary>
        private static bool SetBoolFromYesNo(string valueStr, out bool valueBool)
        {
            valueBool = false;
            valueStr = valueStr.ToUpper();

            if (valueStr == "YES")
                valueBool = true;
            else if (valueStr == "NO")
                valueBool = false;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Accepts only YES or NO, following the rules of SetBoolFromYesNo.
        /// </summary>
        internal static bool GetGPS(string value, out bool gps)
        {
            return SetBoolFromYesNo(value, out gps);
        }

        internal static bool GetVoice(string value, out bool voice)
        {
            return SetBoolFromYesNo(value, out voice);
        }

        internal static bool GetDataSetOverdriven(string value, out bool dataSetOverdriven)
        {
            return SetBoolFromYesNo(value, out dataSetOverdriven);
        }

        /// <summary>
        /// Tri-state GPS flag: NO, ACTUAL or FROZEN. On failure gpsFlag stays at No, the same value
        /// a valid "NO" produces.
        /// </summary>
        internal static bool GetGPSFlag(string value, out GPSFlag gpsFlag)
        {
            gpsFlag = GPSFlag.No;
            value = value.ToUpper();

            if (value == "NO")
                gpsFlag = GPSFlag.No;
            else if (value == "ACTUAL")
                gpsFlag = GPSFlag.Actual;
            else if (value == "FROZEN")
                gpsFlag = GPSFlag.Frozen;
            else
                return false;
            
            return true;
        }

        /// <summary>
        /// Only the keywords GPS and DGPS are accepted; on failure the out value is DGPS, so a
        /// false return must not be read as a DGPS fix.
        /// </summary>
        internal static bool GetGPSQuality(string value, out GPSQuality gpsQuality)
        {
            gpsQuality = GPSQuality.DGPS;
            value = value.ToUpper();

            if (value == "GPS")
                gpsQuality = GPSQuality.GPS;
            else if (value == "DGPS")
                gpsQuality = GPSQuality.DGPS;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Maps unit keywords to SRMUnit members. Examples traced through the branches: "dBuV"
        /// upper-cases to DBUV and gives dBµV; "W/m^2" gives mW_per_m2 and "W/cm^2" gives
        /// µW_per_cm2. "DBA" and "DBA/M" are separate keywords and give dBAmpere and dBA_per_m. On
        /// failure unit stays Ampere, the same value a valid "A" yields.
        /// </summary>
        internal static bool GetSRMUnit(string value, out SRMUnit unit)
        {
            unit = SRMUnit.Ampere;
            value = value.ToUpper();

            if (value == "DBM")
                unit = SRMUnit.dBm;
            else if (value == "DBV")
                unit = SRMUnit.dBV;
            else if (value == "DBMV")
                unit = SRMUnit.dBmV;
            else if (value == "DBUV")
                unit = SRMUnit.dBµV;
            else if (value == "DBV/M")
                unit = SRMUnit.dBV_per_m;
            else if (value == "DBMV/M")
                unit = SRMUnit.dBmV_per_m;
            else if (value == "DBUV/M")
                unit = SRMUnit.dBµV_per_m;
            else if (value == "DBA/M")
                unit = SRMUnit.dBA_per_m;
            else if (value == "V/M")
                unit = SRMUnit.V_per_m;
            else if (value == "A/M")
                unit = SRMUnit.A_per_m;
            else if (value == "W/M^2")
                unit = SRMUnit.mW_per_m2;
            else if (value == "W/CM^2")
                unit = SRMUnit.µW_per_cm2;
            else if (value == "%")
                unit = SRMUnit.Percent;
            else if (value == "A")
                unit = SRMUnit.Ampere;
            else if (value == "DBA")
                unit = SRMUnit.dBAmpere;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Accepts the single letters A to D, in either case; anything else returns false with unit
        /// left at A.
        /// </summary>
        internal static bool GetWorldUnit(string value, out WorldUnit unit)
        {
            unit = WorldUnit.A;
            value = value.ToUpper();

            if (value == "A")
                unit = WorldUnit.A;
            else if (value == "B")
                unit = WorldUnit.B;
            else if (value == "C")
                unit = WorldUnit.C;
            else if (value == "D")
                unit = WorldUnit.D;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Accepts RSS, X, Y, Z and SINGLE; on failure axis stays RSS, which is also a valid
        /// result.
        /// </summary>
        internal static bool GetAxis(string value, out AxisDirection axis)
        {
            axis = AxisDirection.RSS;
            value = value.ToUpper();

            if (value == "RSS")
                axis = AxisDirection.RSS;
            else if (value == "X")
                axis = AxisDirection.X;
            else if (value == "Y")
                axis = AxisDirection.Y;
            else if (value == "Z")
                axis = AxisDirection.Z;
            else if (value == "SINGLE")
                axis = AxisDirection.Single;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Returns the ON/OFF state as an OnOff enum, whereas GetNoiseCap and GetCorrectionMode
        /// read the same two keywords into a bool.
        /// </summary>
        internal static bool GetOnOffMode(string value, out OnOff OnOffMode)
        {
            OnOffMode = OnOff.Off;
            value = value.ToUpper();

            if (value == "ON")
                OnOffMode = OnOff.On;
            else if (value == "OFF")
                OnOffMode = OnOff.Off;
            else
                return false;

            return true;
        }

        /// <summary>
        /// NUMBER and TIME select the averaging method; on failure the out value is Number.
        /// </summary>
        internal static bool GetAvgMethod(string value, out AvgMethod avgMethod)
        {
            avgMethod = AvgMethod.Number;
            value = value.ToUpper();

            if (value == "NUMBER")
                avgMethod = AvgMethod.Number;
            else if (value == "TIME")
                avgMethod = AvgMethod.Time;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Twelve trace keywords are recognized. Because every comparison is an exact equality
        /// test, "MAX" and "MAX_AVG" cannot shadow each other, whatever the order of the branches.
        /// On failure type stays Act.
        /// </summary>
        internal static bool GetTrace(string value, out TraceType type)
        {
            type = TraceType.Act;
            value = value.ToUpper();

            if (value == "ACT")
                type = TraceType.Act;
            else if (value == "AVG")
                type = TraceType.Avg;
            else if (value == "MAX")
                type = TraceType.Max;
            else if (value == "MAX_AVG")
                type = TraceType.Max_Avg;
            else if (value == "MAX_PEAK")
                type = TraceType.Max_Peak;
            else if (value == "MAX_RMS")
                type = TraceType.Max_RMS;
            else if (value == "MIN")
                type = TraceType.Min;
            else if (value == "MIN_AVG")
                type = TraceType.Min_Avg;
            else if (value == "PEAK")
                type = TraceType.Peak;
            else if (value == "RMS")
                type = TraceType.RMS;
            else if (value == "SAVG")
                type = TraceType.SAvg;
            else if (value == "STD")
                type = TraceType.Std;
            else
                return false;

            return true;
        }

        /// <summary>
        /// YES/NO flag parsed by the shared helper; a false return means the token was neither YES
        /// nor NO.
        /// </summary>
        internal static bool GetOverdriven(string value, out bool overdriven)
        {
            return SetBoolFromYesNo(value, out overdriven);
        }

        /// <summary>
        /// Accepts "3D" and "2D"; any other token returns false with the out value at _2D.
        /// </summary>
        internal static bool GetGPSFix(string value, out GPSFixData gpsFix)
        {
            gpsFix = GPSFixData._2D;
            value = value.ToUpper();

            if (value == "3D")
                gpsFix = GPSFixData._3D;
            else if (value == "2D")
                gpsFix = GPSFixData._2D;
            else
                return false;

            return true;
        }

        /// <summary>
        /// YES/NO flag via SetBoolFromYesNo; the out value is false both for "NO" and for an
        /// unreadable token.
        /// </summary>
        internal static bool GetIgnoringGaps(string value, out bool ignoringGaps)
        {
            return SetBoolFromYesNo(value, out ignoringGaps);
        }

        /// <summary>
        /// MANUAL, INDIVIDUAL and AUTO select the RBW mode; on failure rbwMode stays Auto.
        /// </summary>
        internal static bool GetRBWMode(string value, out RbwMode rbwMode)
        {
            rbwMode = RbwMode.Auto;
            value = value.ToUpper();

            if (value == "MANUAL")
                rbwMode = RbwMode.Manual;
            else if (value == "INDIVIDUAL")
                rbwMode = RbwMode.Individual;
            else if (value == "AUTO")
                rbwMode = RbwMode.Auto;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Unlike the YES/NO fields, this flag is sent as ON or OFF; ON gives true, and OFF or any
        /// other token leaves false.
        /// </summary>
        internal static bool GetNoiseCap(string value, out bool noiseCap)
        {
            noiseCap = false;
            value = value.ToUpper();

            if (value == "ON")
                noiseCap = true;
            else if (value == "OFF")
                noiseCap = false;
            else
                return false;

            return true;
        }

        /// <summary>
        /// CONDENSED and DETAIL select the resolution; on failure the out value is Condensed.
        /// </summary>
        internal static bool GetDisplayCondition(string value, out MeasurementResolution displayCondition)
        {
            displayCondition = MeasurementResolution.Condensed;
            value = value.ToUpper();

            if (value == "CONDENSED")
                displayCondition = MeasurementResolution.Condensed;
            else if (value == "DETAIL")
                displayCondition = MeasurementResolution.Detail;
            else
                return false;
            
            return true;
        }

        /// <summary>
        /// Five display keywords are recognized; an unknown one returns false with displayType left
        /// at Bargraph.
        /// </summary>
        internal static bool GetDisplay(string value, out DisplayType displayType)
        {
            displayType = DisplayType.Bargraph;
            value = value.ToUpper();

            if (value == "BARGRAPH")
                displayType = DisplayType.Bargraph;
            else if (value == "EXTERNAL")
                displayType = DisplayType.External;
            else if (value == "SCAN")
                displayType = DisplayType.Scan;
            else if (value == "TABLE")
                displayType = DisplayType.Table;
            else if (value == "VALUE")
                displayType = DisplayType.Value;
            else
                return false;

            return true;
        }

        /// <summary>
        /// UNCHECKED, LOW and OK are recognized; on failure flag stays Low, the same value a valid
        /// "LOW" gives, so only the return value separates the two cases.
        /// </summary>
        internal static bool GetNoiseFlag(string value, out NoiseFlagsAlritra flag)
        {
            flag = NoiseFlagsAlritra.Low;
            value = value.ToUpper();

            if (value == "UNCHECKED")
                flag = NoiseFlagsAlritra.Unchecked;
            else if (value == "LOW")
                flag = NoiseFlagsAlritra.Low;
            else if (value == "OK")
                flag = NoiseFlagsAlritra.Ok;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Same ON/OFF-to-bool mapping as GetNoiseCap: ON gives true and OFF gives false.
        /// </summary>
        internal static bool GetCorrectionMode(string value, out bool corrMode)
        {
            corrMode = false;
            value = value.ToUpper();

            if (value == "ON")
                corrMode = true;
            else if (value == "OFF")
                corrMode = false;
            else
                return false;

            return true;
        }

        /// <summary>
        /// YES/NO flag read through the shared helper into a bool.
        /// </summary>
        internal static bool GetSelected(string value, out bool umtsSelected)
        {
            return SetBoolFromYesNo(value, out umtsSelected);
        }
        #endregion

        #region Scope
        /// <summary>
        /// TIME and SINGLE are also keywords in other converters; here they map to TriggerMode
        /// members. On failure mode stays FREE_RUN.
        /// </summary>
        public static bool GetTriggerMode(string value, out TriggerMode mode)
        {
            mode = TriggerMode.FREE_RUN;
            value = value.ToUpper();

            if (value == "FREE_RUN")
                mode = TriggerMode.FREE_RUN;
            else if (value == "USER")
                mode = TriggerMode.USER;
            else if (value == "TIME")
                mode = TriggerMode.TIME;
            else if (value == "SINGLE")
                mode = TriggerMode.SINGLE;
            else if (value == "MULTI")
                mode = TriggerMode.MULTI;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Only the exact spellings POSITIV and NEGATIV match; for example "POSITIVE" returns
        /// false, leaving edge at NEGATIV.
        /// </summary>
        public static bool GetTriggerEdge(string value, out TriggerEdge edge)
        {
            edge = TriggerEdge.NEGATIV;
            value = value.ToUpper();

            if (value == "POSITIV")
                edge = TriggerEdge.POSITIV;
            else if (value == "NEGATIV")
                edge = TriggerEdge.NEGATIV;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Seven trigger states are recognized. "NO" maps to a TriggerStateAlritra member here, not
        /// to a boolean as in the YES/NO fields. On failure state stays ARMED.
        /// </summary>
        public static bool GetTriggerState(string value, out TriggerStateAlritra state)
        {
            state = TriggerStateAlritra.ARMED;
            value = value.ToUpper();

            if (value == "ARMED")
                state = TriggerStateAlritra.ARMED;
            else if (value == "NO")
                state = TriggerStateAlritra.NO;
            else if (value == "STOPPED")
                state = TriggerStateAlritra.STOPPED;
            else if (value == "TRIGGERED")
                state = TriggerStateAlritra.TRIGGERED;
            else if (value == "WAIT_ARMING")
                state = TriggerStateAlritra.WAIT_ARMING;
            else if (value == "WAIT_HOLDOFF")
                state = TriggerStateAlritra.WAIT_HOLDOFF;
            else if (value == "WAIT_NEXT_TRIGGER")
                state = TriggerStateAlritra.WAIT_NEXT_TRIGGER;
            else
                return false;

            return true;
        }

        /// <summary>
        /// Parses a YES/NO token through SetBoolFromYesNo; the out parameter name is used as it
        /// stands.
        /// </summary>
        public static bool GetAdditionalData(string value, out bool overdriven)
        {
            return SetBoolFromYesNo(value, out overdriven);
        }
        #endregion

        #region LTE 5G

        /// <summary>
        /// SYNC and NO_SYNC are the only accepted keywords; on failure the out value is SYNC.
        /// </summary>
        internal static bool GetCellSync(string value, out CellSync aCellSync)
        {
            aCellSync = CellSync.SYNC;
            value = value.ToUpper();

            if (value == "SYNC")
                aCellSync = CellSync.SYNC;
            else if (value == "NO_SYNC")
                aCellSync = CellSync.NO_SYNC;
            else
                return false;

            return true;
        }

        /// <summary>
        /// NORMAL and EXTENDED select the cyclic prefix length; on failure aCpLength stays NORMAL.
        /// </summary>
        internal static bool GetCpLength(string value, out CpLength aCpLength)
        {
            aCpLength = CpLength.NORMAL;
            value = value.ToUpper();

            if (value == "NORMAL")
                aCpLength = CpLength.NORMAL;
            else if (value == "EXTENDED")
                aCpLength = CpLength.EXTENDED;
            else
                return false;

            return true;
        }

        /// <summary>
        /// The RS keywords use an underscore (RS_0, RS_AVG) while the SSS ones do not (SSS0,
        /// SSSMAX), and the strings must match exactly. No keyword maps to Basic, so Basic only
        /// appears as the default when the method returns false.
        /// </summary>
        internal static bool GetSignalType(string value, out SignalType aSignalType)
        {
            aSignalType = SignalType.Basic;
            value = value.ToUpper();

            if (value == "PSS")
                aSignalType = SignalType.Pss;
            else if (value == "RS_0")
                aSignalType = SignalType.Rs0;
            else if (value == "RS_1")
                aSignalType = SignalType.Rs1;
            else if (value == "RS_2")
                aSignalType = SignalType.Rs2;
            else if (value == "RS_3")
                aSignalType = SignalType.Rs3;
            else if (value == "RS_AVG")
                aSignalType = SignalType.RsAvg;
            else if (value == "RS_MAX")
                aSignalType = SignalType.RsMax;
            else if (value == "RS_SUM")
                aSignalType = SignalType.RsSum;
            else if (value == "SSS")
                aSignalType = SignalType.Sss;
            else if (value == "SSSMAX")
                aSignalType = SignalType.SssMax;
            else if (value == "SSSSUM")
                aSignalType = SignalType.SssSum;
            else if (value == "SSS0")
                aSignalType = SignalType.Sss0;
            else if (value == "SSS1")
                aSignalType = SignalType.Sss1;
            else if (value == "SSS2")
                aSignalType = SignalType.Sss2;
            else if (value == "SSS3")
                aSignalType = SignalType.Sss3;
            else if (value == "SSS4")
                aSignalType = SignalType.Sss4;
            else if (value == "SSS5")
                aSignalType = SignalType.Sss5;
            else if (value == "SSS6")
                aSignalType = SignalType.Sss6;
            else if (value == "SSS7")
                aSignalType = SignalType.Sss7;
            else
                return false;

            return true;
        }

        /// <summary>
        /// YES/NO selection flag through the shared helper.
        /// </summary>
        internal static bool GetSignalSelected(string value, out bool aSignalSelected)
        {
            return SetBoolFromYesNo(value, out aSignalSelected);
        }

        #endregion

        #region LTE TDD

        /// <summary>
        /// HIGH, NORMAL and LOW select the sensitivity; on failure aSensitivity stays High, so the
        /// return value must be checked before the out value is used.
        /// </summary>
        internal static bool GetSensitivity(string value, out Sensitivity aSensitivity)
        {
            aSensitivity = Sensitivity.High;
            value = value.ToUpper();

            if (value == "HIGH")
                aSensitivity = Sensitivity.High;
            else if (value == "NORMAL")
                aSensitivity = Sensitivity.Normal;
            else if (value == "LOW")
                aSensitivity = Sensitivity.Low;
            else
                return false;

            return true;
        }

        #endregion 
    }
}
