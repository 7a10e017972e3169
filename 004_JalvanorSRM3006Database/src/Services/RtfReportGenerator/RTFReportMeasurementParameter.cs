/*
 * Renders the general parameters of one stored measurement as a two-column table in a Word
 * document, using the Gios.Word library. The caller passes in a document and an info object.
 * Parameter tests the object's runtime type and hands off to the one private builder written for
 * that kind of measurement. Each builder creates a table sized for its own field list, left-aligns
 * both columns, and fills one row per field: the caption goes in column 0 and the value in column
 * 1. It then saves the table into the document. Captions come from the collection returned by
 * GetProperties, looked up by property name, so a label and its value are paired only by sharing a
 * row index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Gios.Word;
using Jalvanor.SRM3006.Database.Views.DBInfoView;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;

namespace Jalvanor.SRM3006.Database.Services.RtfReportGenerator {
    /// <summary>
    /// Binds one target document to one info object for the life of the instance. Parameter can be
    /// called more than once. Nothing is reset between calls, so each call builds and saves another
    /// table from the same object.
    /// </summary>
    internal class RTFReportMeasurementParameter {
        /// <summary>
        /// The document that every builder creates its table on and saves it into. This class
        /// neither creates nor disposes it, so its lifetime belongs to the caller.
        /// </summary>
        private WordDocument _rd;
        /// <summary>
        /// The measurement info whose concrete type chooses the builder. It is declared as the
        /// shared base type so that one field can hold any of the nine kinds that Parameter
        /// recognises.
        /// </summary>
        private CModelDataAsStringsBase _info;
        /// <summary>
        /// Stores both references exactly as given, with no null checks. A null info is only
        /// noticed later, when the first member call in Parameter throws a NullReferenceException.
        /// </summary>
        public RTFReportMeasurementParameter(WordDocument rd, CModelDataAsStringsBase info) {
            _rd = rd;
            _info = info;
        }

        /// <summary>
        /// Entry point for the class. It picks a builder from the runtime type of _info and runs it
        /// once. The tests form an if/else-if chain, so a call produces at most one table. An info
        /// object of any type not listed falls through every test and leaves the document
        /// untouched.
        /// </summary>
        public void Parameter() {
            _info.GetProperties();
            // Type tests run from top to bottom and the first match wins. If one of these info
            // classes derives from another, the derived class has to be tested before its base.
            // Otherwise its instances would be rendered with the base class's rows and keys.
            if (_info is SpectrumGeneralInfo) {
                SpectrumParameter();
            } else if (_info is SafetyEvaluationGeneralInfo) {
                SafetyEvaluationParameter();
            } else if (_info is UmtsGeneralInfo) {
                UmtsGeneralParameter();
            } else if (_info is LevelGeneralInfo) {
                LevelParameter();
            } else if (_info is ScopeGeneralInfo) {
                ScopeParameter();
            } else if (_info is SafetyEvaluationCondensedGeneralInfo) {
                SafetyEvaluationCondensedParameter();
            } else if (_info is LteTDDGeneralInfo) {
                // LteTDDGeneralInfo is tested ahead of LteGeneralInfo. That order decides which
                // builder runs if the TDD class turns out to derive from the other one, so check
                // the inheritance before swapping these two branches.
                LteTDDParameter();
            } else if (_info is LteGeneralInfo) {
                LteParameter();
            } else if (_info is N5GGeneralInfo) {
                N5GParameter();
            }

            // Reached after one branch has run, or after none matched. The method returns nothing,
            // so a caller cannot tell from here whether a table was written.
            return;
        }
        /// <summary>
        /// Builds the spectrum table of 42 rows. The rows cover the FMin/FMax span and both
        /// bandwidths, the averaging and sweep settings, and the standard, service table, cable and
        /// antenna names. They continue with equipment serials, firmware and calibration dates,
        /// then the GPS fields, the voice-comment flag and the free comment. Every row index is
        /// hard-coded, so inserting a field means shifting every later index by hand and raising
        /// the row count.
        /// </summary>
        private void SpectrumParameter() {
            // The row count of 42 matches the indices 0 to 41 written below. An added field needs
            // a larger count, or its index would address a row the table was not created with. The
            // font and colour given here apply to every cell.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 42, 2, 0);
            // Both columns are set to MiddleLeft, so captions and values sit on the left edge of
            // their cells and are centred vertically when a neighbouring cell wraps to several
            // lines.
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // This cast yields a typed view of _info. It is non-null only because Parameter calls
            // this method after its is-test for the same type has succeeded. Calling the method
            // from anywhere else without that test would leave info null whenever the type
            // differs.
            var info = _info as SpectrumGeneralInfo;
            // The collection supplies display captions keyed by property name. Every string key
            // below must match a property name on SpectrumGeneralInfo. Renaming a property there
            // without renaming its key here breaks the caption lookup for that row.
            var list = _info.GetProperties();
            // This pattern repeats for every field. Column 0 gets the caption looked up by name,
            // and column 1 gets the value read straight from the typed property. Label and value
            // are linked only by using the same row index on both lines.
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            // FMin and FMax take rows 5 and 6, followed by Rbw, Vbw and VbwMode at rows 7 to 9.
            // The other builders replace this block with their own fields, which is why their
            // later row numbers differ from this table's.
            table.Rows[5][0].Write(list["FMin"].DisplayName);
            table.Rows[5][1].Write(info.FMin);

            table.Rows[6][0].Write(list["FMax"].DisplayName);
            table.Rows[6][1].Write(info.FMax);

            table.Rows[7][0].Write(list["Rbw"].DisplayName);
            table.Rows[7][1].Write(info.Rbw);

            table.Rows[8][0].Write(list["Vbw"].DisplayName);
            table.Rows[8][1].Write(info.Vbw);

            table.Rows[9][0].Write(list["VbwMode"].DisplayName);
            table.Rows[9][1].Write(info.VbwMode);

            table.Rows[10][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[10][1].Write(info.MeasurementRange);

            table.Rows[11][0].Write(list["Unit"].DisplayName);
            table.Rows[11][1].Write(info.Unit);

            table.Rows[12][0].Write(list["ResultType"].DisplayName);
            table.Rows[12][1].Write(info.ResultType);

            table.Rows[13][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[13][1].Write(info.NoOfUsedTraces);

            // The averaging block fills rows 14 to 18 with method, time, count, AvgProgress and
            // NoSAvg. The sweep time and sweep counter follow at rows 19 and 20.
            table.Rows[14][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[14][1].Write(info.AverageMethod);

            table.Rows[15][0].Write(list["AverageTime"].DisplayName);
            table.Rows[15][1].Write(info.AverageTime);

            table.Rows[16][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[16][1].Write(info.NumberOfAverages);

            table.Rows[17][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[17][1].Write(info.AvgProgress);

            table.Rows[18][0].Write(list["NoSAvg"].DisplayName);
            table.Rows[18][1].Write(info.NoSAvg);

            table.Rows[19][0].Write(list["SweepTime"].DisplayName);
            table.Rows[19][1].Write(info.SweepTime);

            table.Rows[20][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[20][1].Write(info.SweepCounter);

            // From StandardName at row 21 to Comment at row 41, this table uses the same field at
            // the same index as both safety-evaluation tables.
            table.Rows[21][0].Write(list["StandardName"].DisplayName);
            table.Rows[21][1].Write(info.StandardName);

            table.Rows[22][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[22][1].Write(info.ServiceTableName);

            table.Rows[23][0].Write(list["CableName"].DisplayName);
            table.Rows[23][1].Write(info.CableName);

            table.Rows[24][0].Write(list["AntennaName"].DisplayName);
            table.Rows[24][1].Write(info.AntennaName);

            table.Rows[25][0].Write(list["Axis"].DisplayName);
            table.Rows[25][1].Write(info.Axis);

            // The equipment block starts here. The device serial is row 26 and the firmware is row
            // 27, and row 28 holds the device calibration date. Cable and antenna repeat the
            // serial-then-date pattern at rows 29–30 and 31–32.
            table.Rows[26][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[26][1].Write(info.DeviceSerialNumber);

            table.Rows[27][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[27][1].Write(info.DeviceFirmwareVersion);

            // The caption is written in both branches, so column 0 of row 28 is never blank; only
            // the value depends on the test. For example, a record whose DeviceSerialNumber is
            // null or "" shows the caption with an empty column 1, even if DeviceCalibrationDate
            // holds a date.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[28][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[28][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[28][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[29][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[29][1].Write(info.CableSerialNumber);

            // Same rule for the cable. A null or empty CableSerialNumber leaves the date cell of
            // row 30 blank while its caption is still shown.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[30][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[30][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[30][1].Write(info.CableCalibrationDate);
            }

            table.Rows[31][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[31][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 32 is printed only when AntennaSerialNumber at
            // row 31 is non-empty. Its caption is printed in either case.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[32][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[32][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[32][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS block fills rows 33 to 39 with no conditions. No value here is checked
            // against GpsFlag or GpsFix before it is printed, so the rows show whatever the info
            // object holds.
            table.Rows[33][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[33][1].Write(info.GpsFlag);

            table.Rows[34][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[34][1].Write(info.GpsQuality);

            table.Rows[35][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[35][1].Write(info.GpsSatellitesInUse);

            table.Rows[36][0].Write(list["GpsFix"].DisplayName);
            table.Rows[36][1].Write(info.GpsFix);

            table.Rows[37][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[37][1].Write(info.GpsAltitude);

            table.Rows[38][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[38][1].Write(info.GpsLatitude);

            table.Rows[39][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[39][1].Write(info.GpsLongitude);

            table.Rows[40][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[40][1].Write(info.VoiceCommentAvailable);

            // Comment is row 41, the highest index written and the last row the count of 42
            // allows.
            table.Rows[41][0].Write(list["Comment"].DisplayName);
            table.Rows[41][1].Write(info.Comment);

            // Commits the filled table to the document. Every builder in this class passes the
            // same two arguments, so tables for different measurement kinds are saved alike.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the safety-evaluation table. It has the same 42 rows as the spectrum table but a
        /// different field set at the top. In place of the span and video-bandwidth rows it shows
        /// RbwMode, IgnoringGaps, KNoiseCaptFact and NoiseCap. From row 21 on it matches the
        /// spectrum layout row for row.
        /// </summary>
        private void SafetyEvaluationParameter() {
            // The row count of 42 covers indices 0 to 41. Keep it in step with the highest row
            // written below.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 42, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // This cast relies on Parameter having already matched SafetyEvaluationGeneralInfo, so
            // info is non-null on this path.
            var info = _info as SafetyEvaluationGeneralInfo;
            // The captions come from this type's own property collection. Keys such as RbwMode,
            // IgnoringGaps and NoiseCap must exist there for their rows to get a label.
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            // RbwMode at row 5 comes before Rbw at row 6. The two rows here plus the three noise
            // and gap rows at 11 to 13 take the place of the spectrum table's five rows 5 to 9.
            // That keeps the total at 42 and keeps later indices equal.
            table.Rows[5][0].Write(list["RbwMode"].DisplayName);
            table.Rows[5][1].Write(info.RbwMode);

            table.Rows[6][0].Write(list["Rbw"].DisplayName);
            table.Rows[6][1].Write(info.Rbw);

            table.Rows[7][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[7][1].Write(info.MeasurementRange);

            table.Rows[8][0].Write(list["Unit"].DisplayName);
            table.Rows[8][1].Write(info.Unit);

            table.Rows[9][0].Write(list["ResultType"].DisplayName);
            table.Rows[9][1].Write(info.ResultType);

            table.Rows[10][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[10][1].Write(info.NoOfUsedTraces);

            table.Rows[11][0].Write(list["IgnoringGaps"].DisplayName);
            table.Rows[11][1].Write(info.IgnoringGaps);

            table.Rows[12][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[12][1].Write(info.KNoiseCaptFact);

            table.Rows[13][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[13][1].Write(info.NoiseCap);

            table.Rows[14][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[14][1].Write(info.AverageMethod);

            table.Rows[15][0].Write(list["AverageTime"].DisplayName);
            table.Rows[15][1].Write(info.AverageTime);

            table.Rows[16][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[16][1].Write(info.NumberOfAverages);

            table.Rows[17][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[17][1].Write(info.AvgProgress);

            // NoSAvg at row 18 closes the averaging block. The sweep rows and the name rows follow
            // at the same indices as in the spectrum table.
            table.Rows[18][0].Write(list["NoSAvg"].DisplayName);
            table.Rows[18][1].Write(info.NoSAvg);

            table.Rows[19][0].Write(list["SweepTime"].DisplayName);
            table.Rows[19][1].Write(info.SweepTime);

            table.Rows[20][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[20][1].Write(info.SweepCounter);

            table.Rows[21][0].Write(list["StandardName"].DisplayName);
            table.Rows[21][1].Write(info.StandardName);

            table.Rows[22][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[22][1].Write(info.ServiceTableName);

            table.Rows[23][0].Write(list["CableName"].DisplayName);
            table.Rows[23][1].Write(info.CableName);

            table.Rows[24][0].Write(list["AntennaName"].DisplayName);
            table.Rows[24][1].Write(info.AntennaName);

            table.Rows[25][0].Write(list["Axis"].DisplayName);
            table.Rows[25][1].Write(info.Axis);

            table.Rows[26][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[26][1].Write(info.DeviceSerialNumber);

            table.Rows[27][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[27][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date in row 28 is printed only when DeviceSerialNumber is
            // neither null nor empty. The caption is written in both branches.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[28][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[28][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[28][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[29][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[29][1].Write(info.CableSerialNumber);

            // The cable calibration date in row 30 follows the same rule, tested on
            // CableSerialNumber from row 29.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[30][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[30][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[30][1].Write(info.CableCalibrationDate);
            }

            table.Rows[31][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[31][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date in row 32 depends on AntennaSerialNumber from row 31
            // being non-empty.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[32][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[32][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[32][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 33 to 39, the voice-comment row 40 and the comment row 41 are all
            // written with no conditions.
            table.Rows[33][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[33][1].Write(info.GpsFlag);

            table.Rows[34][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[34][1].Write(info.GpsQuality);

            table.Rows[35][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[35][1].Write(info.GpsSatellitesInUse);

            table.Rows[36][0].Write(list["GpsFix"].DisplayName);
            table.Rows[36][1].Write(info.GpsFix);

            table.Rows[37][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[37][1].Write(info.GpsAltitude);

            table.Rows[38][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[38][1].Write(info.GpsLatitude);

            table.Rows[39][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[39][1].Write(info.GpsLongitude);

            table.Rows[40][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[40][1].Write(info.VoiceCommentAvailable);

            table.Rows[41][0].Write(list["Comment"].DisplayName);
            table.Rows[41][1].Write(info.Comment);

            // Saves the table with the same arguments as every other builder.
            table.SaveToDocument(9600, 0);
        }
        /// <summary>
        /// Builds the UMTS table, the shortest layout at 39 rows. It has a single Fcent row and no
        /// bandwidth, RbwMode, gap or NoSAvg rows. As a result, each field from StandardName on
        /// sits three rows earlier than in the safety-evaluation table; for example,
        /// DeviceSerialNumber is row 23 here and row 26 there.
        /// </summary>
        private void UmtsGeneralParameter() {
            // The count of 39 matches indices 0 to 38. It must change together with any row that
            // is added or removed below.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 39, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // info is non-null on this path only because Parameter matched UmtsGeneralInfo before
            // calling this method.
            var info = _info as UmtsGeneralInfo;
            // Caption keys below are resolved against this type's property collection, so each key
            // must name a property that UmtsGeneralInfo exposes.
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            // Fcent at row 5 is followed directly by MeasurementRange at row 6. This layout has no
            // bandwidth rows between them.
            table.Rows[5][0].Write(list["Fcent"].DisplayName);
            table.Rows[5][1].Write(info.Fcent);

            table.Rows[6][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[6][1].Write(info.MeasurementRange);

            table.Rows[7][0].Write(list["Unit"].DisplayName);
            table.Rows[7][1].Write(info.Unit);

            table.Rows[8][0].Write(list["ResultType"].DisplayName);
            table.Rows[8][1].Write(info.ResultType);

            table.Rows[9][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[9][1].Write(info.NoOfUsedTraces);

            // KNoiseCaptFact and NoiseCap take rows 10 and 11. The averaging rows 12 to 15 follow
            // without NoSAvg, then SweepTime and SweepCounter at 16 and 17.
            table.Rows[10][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[10][1].Write(info.KNoiseCaptFact);

            table.Rows[11][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[11][1].Write(info.NoiseCap);

            table.Rows[12][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[12][1].Write(info.AverageMethod);

            table.Rows[13][0].Write(list["AverageTime"].DisplayName);
            table.Rows[13][1].Write(info.AverageTime);

            table.Rows[14][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[14][1].Write(info.NumberOfAverages);

            table.Rows[15][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[15][1].Write(info.AvgProgress);

            table.Rows[16][0].Write(list["SweepTime"].DisplayName);
            table.Rows[16][1].Write(info.SweepTime);

            table.Rows[17][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[17][1].Write(info.SweepCounter);

            table.Rows[18][0].Write(list["StandardName"].DisplayName);
            table.Rows[18][1].Write(info.StandardName);

            table.Rows[19][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[19][1].Write(info.ServiceTableName);

            table.Rows[20][0].Write(list["CableName"].DisplayName);
            table.Rows[20][1].Write(info.CableName);

            table.Rows[21][0].Write(list["AntennaName"].DisplayName);
            table.Rows[21][1].Write(info.AntennaName);

            table.Rows[22][0].Write(list["Axis"].DisplayName);
            table.Rows[22][1].Write(info.Axis);

            table.Rows[23][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[23][1].Write(info.DeviceSerialNumber);

            table.Rows[24][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[24][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date at row 25 is shown only when DeviceSerialNumber from row
            // 23 is non-empty. Its caption is written in both branches.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[25][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[25][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[25][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[26][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[26][1].Write(info.CableSerialNumber);
            // The cable calibration date at row 27 is gated on CableSerialNumber from row 26 being
            // non-null and non-empty.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[27][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[27][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[27][1].Write(info.CableCalibrationDate);
            }

            table.Rows[28][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[28][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 29 is gated on AntennaSerialNumber from row 28.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[29][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[29][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[29][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 30 to 36 are written with no conditions, followed by the voice-comment
            // flag at row 37.
            table.Rows[30][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[30][1].Write(info.GpsFlag);

            table.Rows[31][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[31][1].Write(info.GpsQuality);

            table.Rows[32][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[32][1].Write(info.GpsSatellitesInUse);

            table.Rows[33][0].Write(list["GpsFix"].DisplayName);
            table.Rows[33][1].Write(info.GpsFix);

            table.Rows[34][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[34][1].Write(info.GpsAltitude);

            table.Rows[35][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[35][1].Write(info.GpsLatitude);

            table.Rows[36][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[36][1].Write(info.GpsLongitude);

            table.Rows[37][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[37][1].Write(info.VoiceCommentAvailable);

            // Comment closes the table at row 38, the last index the count of 39 allows.
            table.Rows[38][0].Write(list["Comment"].DisplayName);
            table.Rows[38][1].Write(info.Comment);

            // Saves the table with the arguments shared by all builders.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the level table of 41 rows. It shows Fcent with Rbw, Vbw and VbwMode, then the
        /// noise-capture rows. Its averaging block is AvgProgress, NoSAvg and RMSavgTime, with no
        /// method, time or count rows. Every field from MeasurementRange on sits one index earlier
        /// than in the spectrum table; for example, SweepTime is row 18 here and row 19 there.
        /// </summary>
        private void LevelParameter() {
            // The count of 41 covers indices 0 to 40.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 41, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // The cast is non-null here because Parameter has already confirmed LevelGeneralInfo.
            var info = _info as LevelGeneralInfo;
            // Keys such as RMSavgTime, used only by this builder, must match property names on
            // LevelGeneralInfo for the caption lookup to succeed.
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            // Rows 5 to 8 hold Fcent, Rbw, Vbw and VbwMode. Fcent takes the place of the spectrum
            // table's FMin/FMax pair, which is where the one-row offset from the spectrum layout
            // begins.
            table.Rows[5][0].Write(list["Fcent"].DisplayName);
            table.Rows[5][1].Write(info.Fcent);

            table.Rows[6][0].Write(list["Rbw"].DisplayName);
            table.Rows[6][1].Write(info.Rbw);

            table.Rows[7][0].Write(list["Vbw"].DisplayName);
            table.Rows[7][1].Write(info.Vbw);

            table.Rows[8][0].Write(list["VbwMode"].DisplayName);
            table.Rows[8][1].Write(info.VbwMode);

            table.Rows[9][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[9][1].Write(info.MeasurementRange);

            table.Rows[10][0].Write(list["Unit"].DisplayName);
            table.Rows[10][1].Write(info.Unit);

            table.Rows[11][0].Write(list["ResultType"].DisplayName);
            table.Rows[11][1].Write(info.ResultType);

            table.Rows[12][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[12][1].Write(info.NoOfUsedTraces);

            table.Rows[13][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[13][1].Write(info.KNoiseCaptFact);

            table.Rows[14][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[14][1].Write(info.NoiseCap);

            // The three averaging rows are AvgProgress at 15, NoSAvg at 16 and RMSavgTime at 17.
            // RMSavgTime appears in no other layout in this class.
            table.Rows[15][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[15][1].Write(info.AvgProgress);

            table.Rows[16][0].Write(list["NoSAvg"].DisplayName);
            table.Rows[16][1].Write(info.NoSAvg);

            table.Rows[17][0].Write(list["RMSavgTime"].DisplayName);
            table.Rows[17][1].Write(info.RMSavgTime);

            table.Rows[18][0].Write(list["SweepTime"].DisplayName);
            table.Rows[18][1].Write(info.SweepTime);

            table.Rows[19][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[19][1].Write(info.SweepCounter);

            table.Rows[20][0].Write(list["StandardName"].DisplayName);
            table.Rows[20][1].Write(info.StandardName);

            table.Rows[21][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[21][1].Write(info.ServiceTableName);

            table.Rows[22][0].Write(list["CableName"].DisplayName);
            table.Rows[22][1].Write(info.CableName);

            table.Rows[23][0].Write(list["AntennaName"].DisplayName);
            table.Rows[23][1].Write(info.AntennaName);

            table.Rows[24][0].Write(list["Axis"].DisplayName);
            table.Rows[24][1].Write(info.Axis);

            table.Rows[25][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[25][1].Write(info.DeviceSerialNumber);

            table.Rows[26][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[26][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date at row 27 is printed only for a non-empty
            // DeviceSerialNumber, and its caption is printed in either case.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[27][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[27][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[27][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[28][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[28][1].Write(info.CableSerialNumber);

            // The cable calibration date at row 29 follows the same rule, tested on
            // CableSerialNumber from row 28.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[29][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[29][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[29][1].Write(info.CableCalibrationDate);
            }

            table.Rows[30][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[30][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 31 is gated on AntennaSerialNumber from row 30.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[31][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[31][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[31][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 32 to 38 are written with no conditions.
            table.Rows[32][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[32][1].Write(info.GpsFlag);

            table.Rows[33][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[33][1].Write(info.GpsQuality);

            table.Rows[34][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[34][1].Write(info.GpsSatellitesInUse);

            table.Rows[35][0].Write(list["GpsFix"].DisplayName);
            table.Rows[35][1].Write(info.GpsFix);

            table.Rows[36][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[36][1].Write(info.GpsAltitude);

            table.Rows[37][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[37][1].Write(info.GpsLatitude);

            table.Rows[38][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[38][1].Write(info.GpsLongitude);

            table.Rows[39][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[39][1].Write(info.VoiceCommentAvailable);

            // Comment at row 40 is the final row allowed by the count of 41.
            table.Rows[40][0].Write(list["Comment"].DisplayName);
            table.Rows[40][1].Write(info.Comment);

            // Saves the table with the shared arguments.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the scope table of 43 rows. Besides Fcent and the bandwidth rows, it adds
        /// TimeSpan and TimeResolution at rows 6 and 7. A seven-row trigger block at rows 15 to 21
        /// holds mode, level, delay, edge, start date, start time and state. This layout has no
        /// noise-capture, averaging or sweep rows.
        /// </summary>
        private void ScopeParameter() {
            // The count of 43 covers indices 0 to 42.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 43, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // info is non-null here only because Parameter matched ScopeGeneralInfo first.
            var info = _info as ScopeGeneralInfo;
            // Every trigger key below, from TriggerMode to TriggerState, must name a property on
            // ScopeGeneralInfo so that its caption can be found.
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            table.Rows[5][0].Write(list["Fcent"].DisplayName);
            table.Rows[5][1].Write(info.Fcent);

            // TimeSpan and TimeResolution sit between Fcent and Rbw. Because of them, Rbw lands on
            // row 8 here, compared with row 6 in the level table.
            table.Rows[6][0].Write(list["TimeSpan"].DisplayName);
            table.Rows[6][1].Write(info.TimeSpan);

            table.Rows[7][0].Write(list["TimeResolution"].DisplayName);
            table.Rows[7][1].Write(info.TimeResolution);

            table.Rows[8][0].Write(list["Rbw"].DisplayName);
            table.Rows[8][1].Write(info.Rbw);

            table.Rows[9][0].Write(list["Vbw"].DisplayName);
            table.Rows[9][1].Write(info.Vbw);

            table.Rows[10][0].Write(list["VbwMode"].DisplayName);
            table.Rows[10][1].Write(info.VbwMode);

            table.Rows[11][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[11][1].Write(info.MeasurementRange);

            table.Rows[12][0].Write(list["Unit"].DisplayName);
            table.Rows[12][1].Write(info.Unit);

            table.Rows[13][0].Write(list["ResultType"].DisplayName);
            table.Rows[13][1].Write(info.ResultType);

            table.Rows[14][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[14][1].Write(info.NoOfUsedTraces);

            // The trigger block, rows 15 to 21, sits between NoOfUsedTraces and StandardName. In
            // this layout it takes the place where other builders print averaging and sweep rows.
            table.Rows[15][0].Write(list["TriggerMode"].DisplayName);
            table.Rows[15][1].Write(info.TriggerMode);

            table.Rows[16][0].Write(list["TriggerLevel"].DisplayName);
            table.Rows[16][1].Write(info.TriggerLevel);

            table.Rows[17][0].Write(list["TriggerDelay"].DisplayName);
            table.Rows[17][1].Write(info.TriggerDelay);

            table.Rows[18][0].Write(list["TriggerEdge"].DisplayName);
            table.Rows[18][1].Write(info.TriggerEdge);

            table.Rows[19][0].Write(list["TriggerStartDate"].DisplayName);
            table.Rows[19][1].Write(info.TriggerStartDate);

            table.Rows[20][0].Write(list["TriggerStartTime"].DisplayName);
            table.Rows[20][1].Write(info.TriggerStartTime);

            table.Rows[21][0].Write(list["TriggerState"].DisplayName);
            table.Rows[21][1].Write(info.TriggerState);

            table.Rows[22][0].Write(list["StandardName"].DisplayName);
            table.Rows[22][1].Write(info.StandardName);

            table.Rows[23][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[23][1].Write(info.ServiceTableName);

            table.Rows[24][0].Write(list["CableName"].DisplayName);
            table.Rows[24][1].Write(info.CableName);

            table.Rows[25][0].Write(list["AntennaName"].DisplayName);
            table.Rows[25][1].Write(info.AntennaName);

            table.Rows[26][0].Write(list["Axis"].DisplayName);
            table.Rows[26][1].Write(info.Axis);

            table.Rows[27][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[27][1].Write(info.DeviceSerialNumber);

            table.Rows[28][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[28][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date at row 29 is printed only when DeviceSerialNumber from
            // row 27 is non-empty, while its caption is always printed.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[29][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[29][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[29][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[30][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[30][1].Write(info.CableSerialNumber);

            // The cable calibration date at row 31 is gated on CableSerialNumber from row 30.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[31][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[31][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[31][1].Write(info.CableCalibrationDate);
            }

            table.Rows[32][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[32][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 33 is gated on AntennaSerialNumber from row 32.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[33][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[33][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[33][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 34 to 40 are written with no conditions, followed by the voice-comment
            // flag at row 41.
            table.Rows[34][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[34][1].Write(info.GpsFlag);

            table.Rows[35][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[35][1].Write(info.GpsQuality);

            table.Rows[36][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[36][1].Write(info.GpsSatellitesInUse);

            table.Rows[37][0].Write(list["GpsFix"].DisplayName);
            table.Rows[37][1].Write(info.GpsFix);

            table.Rows[38][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[38][1].Write(info.GpsAltitude);

            table.Rows[39][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[39][1].Write(info.GpsLatitude);

            table.Rows[40][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[40][1].Write(info.GpsLongitude);

            table.Rows[41][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[41][1].Write(info.VoiceCommentAvailable);

            // Comment at row 42 is the last row of the 43.
            table.Rows[42][0].Write(list["Comment"].DisplayName);
            table.Rows[42][1].Write(info.Comment);

            // Saves the table with the same arguments as the other builders.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the condensed safety-evaluation table. It prints the same field at every index 0
        /// to 41 as SafetyEvaluationParameter, so reports for the two kinds line up row for row.
        /// Changing a row in one of the two builders without the other breaks that alignment.
        /// </summary>
        private void SafetyEvaluationCondensedParameter() {
            // The count of 42 covers indices 0 to 41, the same size as the full safety-evaluation
            // table.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 42, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // info is non-null here because Parameter matched SafetyEvaluationCondensedGeneralInfo
            // before calling this method.
            var info = _info as SafetyEvaluationCondensedGeneralInfo;
            // Captions come from the condensed type's own collection, so it must expose the same
            // property names that are used as keys below.
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            table.Rows[5][0].Write(list["RbwMode"].DisplayName);
            table.Rows[5][1].Write(info.RbwMode);

            table.Rows[6][0].Write(list["Rbw"].DisplayName);
            table.Rows[6][1].Write(info.Rbw);

            table.Rows[7][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[7][1].Write(info.MeasurementRange);

            table.Rows[8][0].Write(list["Unit"].DisplayName);
            table.Rows[8][1].Write(info.Unit);

            table.Rows[9][0].Write(list["ResultType"].DisplayName);
            table.Rows[9][1].Write(info.ResultType);

            table.Rows[10][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[10][1].Write(info.NoOfUsedTraces);

            // IgnoringGaps, KNoiseCaptFact and NoiseCap at rows 11 to 13 sit at the same indices
            // as in the full safety-evaluation layout.
            table.Rows[11][0].Write(list["IgnoringGaps"].DisplayName);
            table.Rows[11][1].Write(info.IgnoringGaps);

            table.Rows[12][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[12][1].Write(info.KNoiseCaptFact);

            table.Rows[13][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[13][1].Write(info.NoiseCap);

            table.Rows[14][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[14][1].Write(info.AverageMethod);

            table.Rows[15][0].Write(list["AverageTime"].DisplayName);
            table.Rows[15][1].Write(info.AverageTime);

            table.Rows[16][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[16][1].Write(info.NumberOfAverages);

            table.Rows[17][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[17][1].Write(info.AvgProgress);

            table.Rows[18][0].Write(list["NoSAvg"].DisplayName);
            table.Rows[18][1].Write(info.NoSAvg);

            table.Rows[19][0].Write(list["SweepTime"].DisplayName);
            table.Rows[19][1].Write(info.SweepTime);

            table.Rows[20][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[20][1].Write(info.SweepCounter);

            table.Rows[21][0].Write(list["StandardName"].DisplayName);
            table.Rows[21][1].Write(info.StandardName);

            table.Rows[22][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[22][1].Write(info.ServiceTableName);

            table.Rows[23][0].Write(list["CableName"].DisplayName);
            table.Rows[23][1].Write(info.CableName);

            table.Rows[24][0].Write(list["AntennaName"].DisplayName);
            table.Rows[24][1].Write(info.AntennaName);

            table.Rows[25][0].Write(list["Axis"].DisplayName);
            table.Rows[25][1].Write(info.Axis);

            table.Rows[26][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[26][1].Write(info.DeviceSerialNumber);

            table.Rows[27][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[27][1].Write(info.DeviceFirmwareVersion);

            if (string.IsNullOrEmpty(info.DeviceCalibrationDate)) {
                table.Rows[28][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[28][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[28][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[29][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[29][1].Write(info.CableSerialNumber);

            // The cable calibration date at row 30 is printed only when CableSerialNumber is
            // non-empty. Its caption appears regardless.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[30][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[30][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[30][1].Write(info.CableCalibrationDate);
            }

            table.Rows[31][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[31][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 32 is gated on AntennaSerialNumber from row 31.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[32][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[32][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[32][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 33 to 39 are written with no conditions.
            table.Rows[33][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[33][1].Write(info.GpsFlag);

            table.Rows[34][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[34][1].Write(info.GpsQuality);

            table.Rows[35][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[35][1].Write(info.GpsSatellitesInUse);

            table.Rows[36][0].Write(list["GpsFix"].DisplayName);
            table.Rows[36][1].Write(info.GpsFix);

            table.Rows[37][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[37][1].Write(info.GpsAltitude);

            table.Rows[38][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[38][1].Write(info.GpsLatitude);

            table.Rows[39][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[39][1].Write(info.GpsLongitude);

            table.Rows[40][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[40][1].Write(info.VoiceCommentAvailable);

            // Comment at row 41 ends the table.
            table.Rows[41][0].Write(list["Comment"].DisplayName);
            table.Rows[41][1].Write(info.Comment);

            // Saves the table with the shared arguments.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the LTE table of 44 rows. After Fcent and Rbw it adds CellSync and CPLength at
        /// rows 7 and 8. After NoOfUsedTraces it adds the selected signals and NoOfSignalsUsed at
        /// rows 13 and 14, ahead of the noise-capture and averaging rows.
        /// </summary>
        private void LteParameter() {
            // The count of 44 covers indices 0 to 43.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 44, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // info is non-null here because Parameter matched LteGeneralInfo. That test comes
            // after the LteTDDGeneralInfo test in the chain.
            var info = _info as LteGeneralInfo;
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            table.Rows[5][0].Write(list["Fcent"].DisplayName);
            table.Rows[5][1].Write(info.Fcent);

            table.Rows[6][0].Write(list["Rbw"].DisplayName);
            table.Rows[6][1].Write(info.Rbw);

            table.Rows[7][0].Write(list["CellSync"].DisplayName);
            table.Rows[7][1].Write(info.CellSync);

            table.Rows[8][0].Write(list["CPLength"].DisplayName);
            table.Rows[8][1].Write(info.CPLength);

            table.Rows[9][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[9][1].Write(info.MeasurementRange);

            table.Rows[10][0].Write(list["Unit"].DisplayName);
            table.Rows[10][1].Write(info.Unit);

            table.Rows[11][0].Write(list["ResultType"].DisplayName);
            table.Rows[11][1].Write(info.ResultType);

            table.Rows[12][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[12][1].Write(info.NoOfUsedTraces);

            // The caption is looked up under the key Signals, while the printed value is read from
            // SignalsSelected. Row 13 therefore depends on two different names: Signals must exist
            // in the property collection, and SignalsSelected must exist on the type.
            table.Rows[13][0].Write(list["Signals"].DisplayName);
            table.Rows[13][1].Write(info.SignalsSelected);

            table.Rows[14][0].Write(list["NoOfSignalsUsed"].DisplayName);
            table.Rows[14][1].Write(info.NoOfSignalsUsed);

            table.Rows[15][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[15][1].Write(info.KNoiseCaptFact);

            table.Rows[16][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[16][1].Write(info.NoiseCap);

            // The averaging rows 17 to 20 hold method, time, count and AvgProgress, with no NoSAvg
            // row. SweepTime and SweepCounter follow at 21 and 22.
            table.Rows[17][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[17][1].Write(info.AverageMethod);

            table.Rows[18][0].Write(list["AverageTime"].DisplayName);
            table.Rows[18][1].Write(info.AverageTime);

            table.Rows[19][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[19][1].Write(info.NumberOfAverages);

            table.Rows[20][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[20][1].Write(info.AvgProgress);

            table.Rows[21][0].Write(list["SweepTime"].DisplayName);
            table.Rows[21][1].Write(info.SweepTime);

            table.Rows[22][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[22][1].Write(info.SweepCounter);

            table.Rows[23][0].Write(list["StandardName"].DisplayName);
            table.Rows[23][1].Write(info.StandardName);

            table.Rows[24][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[24][1].Write(info.ServiceTableName);

            table.Rows[25][0].Write(list["CableName"].DisplayName);
            table.Rows[25][1].Write(info.CableName);

            table.Rows[26][0].Write(list["AntennaName"].DisplayName);
            table.Rows[26][1].Write(info.AntennaName);

            table.Rows[27][0].Write(list["Axis"].DisplayName);
            table.Rows[27][1].Write(info.Axis);

            table.Rows[28][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[28][1].Write(info.DeviceSerialNumber);

            table.Rows[29][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[29][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date at row 30 is shown only for a non-empty
            // DeviceSerialNumber from row 28. The caption is shown in both branches.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[30][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[30][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[30][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[31][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[31][1].Write(info.CableSerialNumber);

            // The cable calibration date at row 32 is gated on CableSerialNumber from row 31.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[32][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[32][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[32][1].Write(info.CableCalibrationDate);
            }

            table.Rows[33][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[33][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 34 is gated on AntennaSerialNumber from row 33.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[34][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[34][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[34][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 35 to 41 are written with no conditions.
            table.Rows[35][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[35][1].Write(info.GpsFlag);

            table.Rows[36][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[36][1].Write(info.GpsQuality);

            table.Rows[37][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[37][1].Write(info.GpsSatellitesInUse);

            table.Rows[38][0].Write(list["GpsFix"].DisplayName);
            table.Rows[38][1].Write(info.GpsFix);

            table.Rows[39][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[39][1].Write(info.GpsAltitude);

            table.Rows[40][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[40][1].Write(info.GpsLatitude);

            table.Rows[41][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[41][1].Write(info.GpsLongitude);

            table.Rows[42][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[42][1].Write(info.VoiceCommentAvailable);

            // Comment at row 43 is the last index the count of 44 allows.
            table.Rows[43][0].Write(list["Comment"].DisplayName);
            table.Rows[43][1].Write(info.Comment);

            // Saves the table with the same arguments as every other builder.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the LTE TDD table of 45 rows. It follows the LTE builder's field list, with
        /// UpDownLinkConfig in place of CellSync and CPLength. The signal, noise, averaging, sweep,
        /// equipment and GPS rows come in the same order as in the LTE table.
        /// </summary>
        private void LteTDDParameter() {
            // The count of 45 reaches index 44, which holds Comment.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 45, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // Parameter tests LteTDDGeneralInfo ahead of LteGeneralInfo, so this cast is reached
            // only for that type and is non-null here.
            var info = _info as LteTDDGeneralInfo;
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            table.Rows[5][0].Write(list["Fcent"].DisplayName);
            table.Rows[5][1].Write(info.Fcent);

            table.Rows[6][0].Write(list["Rbw"].DisplayName);
            table.Rows[6][1].Write(info.Rbw);

            // UpDownLinkConfig at row 7 is the one field this layout has that the LTE layout
            // lacks.
            table.Rows[7][0].Write(list["UpDownLinkConfig"].DisplayName);
            table.Rows[7][1].Write(info.UpDownLinkConfig);

            table.Rows[10][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[10][1].Write(info.MeasurementRange);

            table.Rows[11][0].Write(list["Unit"].DisplayName);
            table.Rows[11][1].Write(info.Unit);

            table.Rows[12][0].Write(list["ResultType"].DisplayName);
            table.Rows[12][1].Write(info.ResultType);

            table.Rows[13][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[13][1].Write(info.NoOfUsedTraces);

            // As in the LTE table, the caption key is Signals while the printed value comes from
            // SignalsSelected, so both names must stay valid.
            table.Rows[14][0].Write(list["Signals"].DisplayName);
            table.Rows[14][1].Write(info.SignalsSelected);

            table.Rows[15][0].Write(list["NoOfSignalsUsed"].DisplayName);
            table.Rows[15][1].Write(info.NoOfSignalsUsed);

            table.Rows[16][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[16][1].Write(info.KNoiseCaptFact);

            table.Rows[17][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[17][1].Write(info.NoiseCap);

            // The averaging rows 18 to 21 carry no NoSAvg entry, matching the LTE builder.
            table.Rows[18][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[18][1].Write(info.AverageMethod);

            table.Rows[19][0].Write(list["AverageTime"].DisplayName);
            table.Rows[19][1].Write(info.AverageTime);

            table.Rows[20][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[20][1].Write(info.NumberOfAverages);

            table.Rows[21][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[21][1].Write(info.AvgProgress);

            table.Rows[22][0].Write(list["SweepTime"].DisplayName);
            table.Rows[22][1].Write(info.SweepTime);

            table.Rows[23][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[23][1].Write(info.SweepCounter);

            table.Rows[24][0].Write(list["StandardName"].DisplayName);
            table.Rows[24][1].Write(info.StandardName);

            table.Rows[25][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[25][1].Write(info.ServiceTableName);

            table.Rows[26][0].Write(list["CableName"].DisplayName);
            table.Rows[26][1].Write(info.CableName);

            table.Rows[27][0].Write(list["AntennaName"].DisplayName);
            table.Rows[27][1].Write(info.AntennaName);

            table.Rows[28][0].Write(list["Axis"].DisplayName);
            table.Rows[28][1].Write(info.Axis);

            table.Rows[29][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[29][1].Write(info.DeviceSerialNumber);

            table.Rows[30][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[30][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date at row 31 is printed only when DeviceSerialNumber from
            // row 29 is non-empty, and its caption is printed either way.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[31][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[31][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[31][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[32][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[32][1].Write(info.CableSerialNumber);

            // The cable calibration date at row 33 is gated on CableSerialNumber from row 32.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[33][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[33][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[33][1].Write(info.CableCalibrationDate);
            }

            table.Rows[34][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[34][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 35 is gated on AntennaSerialNumber from row 34.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[35][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[35][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[35][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 36 to 42 are written with no conditions, followed by the voice-comment
            // flag at row 43.
            table.Rows[36][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[36][1].Write(info.GpsFlag);

            table.Rows[37][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[37][1].Write(info.GpsQuality);

            table.Rows[38][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[38][1].Write(info.GpsSatellitesInUse);

            table.Rows[39][0].Write(list["GpsFix"].DisplayName);
            table.Rows[39][1].Write(info.GpsFix);

            table.Rows[40][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[40][1].Write(info.GpsAltitude);

            table.Rows[41][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[41][1].Write(info.GpsLatitude);

            table.Rows[42][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[42][1].Write(info.GpsLongitude);

            table.Rows[43][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[43][1].Write(info.VoiceCommentAvailable);

            // Comment at row 44 is the highest index in the class and the last row of this table.
            table.Rows[44][0].Write(list["Comment"].DisplayName);
            table.Rows[44][1].Write(info.Comment);

            // Saves the table with the shared arguments.
            table.SaveToDocument(9600, 0);
        }

        /// <summary>
        /// Builds the table for N5GGeneralInfo, 43 rows. After Fcent it shows Scs and Sensitivity
        /// at rows 6 and 7, and it has no Rbw row. The signal rows at 12 and 13 follow
        /// NoOfUsedTraces, ahead of the noise-capture, averaging and sweep rows.
        /// </summary>
        private void N5GParameter() {
            // The count of 43 covers indices 0 to 42.
            WordTable table = _rd.NewTable(new Font("Arial", 9), Color.Black, 43, 2, 0);
            table.Columns[0].SetContentAlignment(ContentAlignment.MiddleLeft);
            table.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);


            // info is non-null here because Parameter matched N5GGeneralInfo, the last test in its
            // chain.
            var info = _info as N5GGeneralInfo;
            // Keys such as Scs and Sensitivity must exist in this type's property collection, or
            // those rows lose their caption.
            var list = _info.GetProperties();
            table.Rows[0][0].Write(list["DataSetType"].DisplayName);
            table.Rows[0][1].Write(info.DataSetType);

            table.Rows[1][0].Write(list["StoreMode"].DisplayName);
            table.Rows[1][1].Write(info.StoreMode);

            table.Rows[2][0].Write(list["Date"].DisplayName);
            table.Rows[2][1].Write(info.Date);

            table.Rows[3][0].Write(list["Time"].DisplayName);
            table.Rows[3][1].Write(info.Time);

            table.Rows[4][0].Write(list["Overdriven"].DisplayName);
            table.Rows[4][1].Write(info.Overdriven);

            table.Rows[5][0].Write(list["Fcent"].DisplayName);
            table.Rows[5][1].Write(info.Fcent);

            table.Rows[6][0].Write(list["Scs"].DisplayName);
            table.Rows[6][1].Write(info.Scs);

            table.Rows[7][0].Write(list["Sensitivity"].DisplayName);
            table.Rows[7][1].Write(info.Sensitivity);

            table.Rows[8][0].Write(list["MeasurementRange"].DisplayName);
            table.Rows[8][1].Write(info.MeasurementRange);

            table.Rows[9][0].Write(list["Unit"].DisplayName);
            table.Rows[9][1].Write(info.Unit);

            table.Rows[10][0].Write(list["ResultType"].DisplayName);
            table.Rows[10][1].Write(info.ResultType);

            table.Rows[11][0].Write(list["NoOfUsedTraces"].DisplayName);
            table.Rows[11][1].Write(info.NoOfUsedTraces);

            // Unlike the two LTE builders, this one looks up the caption under SignalsSelected,
            // the same name as the property it prints.
            table.Rows[12][0].Write(list["SignalsSelected"].DisplayName);
            table.Rows[12][1].Write(info.SignalsSelected);

            table.Rows[13][0].Write(list["NoOfSignalsUsed"].DisplayName);
            table.Rows[13][1].Write(info.NoOfSignalsUsed);

            table.Rows[14][0].Write(list["KNoiseCaptFact"].DisplayName);
            table.Rows[14][1].Write(info.KNoiseCaptFact);

            table.Rows[15][0].Write(list["NoiseCap"].DisplayName);
            table.Rows[15][1].Write(info.NoiseCap);

            // The averaging rows 16 to 19 omit NoSAvg. SweepTime and SweepCounter follow at 20 and
            // 21.
            table.Rows[16][0].Write(list["AverageMethod"].DisplayName);
            table.Rows[16][1].Write(info.AverageMethod);

            table.Rows[17][0].Write(list["AverageTime"].DisplayName);
            table.Rows[17][1].Write(info.AverageTime);

            table.Rows[18][0].Write(list["NumberOfAverages"].DisplayName);
            table.Rows[18][1].Write(info.NumberOfAverages);

            table.Rows[19][0].Write(list["AvgProgress"].DisplayName);
            table.Rows[19][1].Write(info.AvgProgress);

            table.Rows[20][0].Write(list["SweepTime"].DisplayName);
            table.Rows[20][1].Write(info.SweepTime);

            table.Rows[21][0].Write(list["SweepCounter"].DisplayName);
            table.Rows[21][1].Write(info.SweepCounter);

            table.Rows[22][0].Write(list["StandardName"].DisplayName);
            table.Rows[22][1].Write(info.StandardName);

            table.Rows[23][0].Write(list["ServiceTableName"].DisplayName);
            table.Rows[23][1].Write(info.ServiceTableName);

            table.Rows[24][0].Write(list["CableName"].DisplayName);
            table.Rows[24][1].Write(info.CableName);

            table.Rows[25][0].Write(list["AntennaName"].DisplayName);
            table.Rows[25][1].Write(info.AntennaName);

            table.Rows[26][0].Write(list["Axis"].DisplayName);
            table.Rows[26][1].Write(info.Axis);

            table.Rows[27][0].Write(list["DeviceSerialNumber"].DisplayName);
            table.Rows[27][1].Write(info.DeviceSerialNumber);

            table.Rows[28][0].Write(list["DeviceFirmwareVersion"].DisplayName);
            table.Rows[28][1].Write(info.DeviceFirmwareVersion);

            // The device calibration date at row 29 is printed only for a non-empty
            // DeviceSerialNumber from row 27. Its caption is printed in both branches.
            if (string.IsNullOrEmpty(info.DeviceSerialNumber)) {
                table.Rows[29][0].Write(list["DeviceCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[29][0].Write(list["DeviceCalibrationDate"].DisplayName);
                table.Rows[29][1].Write(info.DeviceCalibrationDate);
            }

            table.Rows[30][0].Write(list["CableSerialNumber"].DisplayName);
            table.Rows[30][1].Write(info.CableSerialNumber);

            // The cable calibration date at row 31 is gated on CableSerialNumber from row 30.
            if (string.IsNullOrEmpty(info.CableSerialNumber)) {
                table.Rows[31][0].Write(list["CableCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[31][0].Write(list["CableCalibrationDate"].DisplayName);
                table.Rows[31][1].Write(info.CableCalibrationDate);
            }

            table.Rows[32][0].Write(list["AntennaSerialNumber"].DisplayName);
            table.Rows[32][1].Write(info.AntennaSerialNumber);

            // The antenna calibration date at row 33 is gated on AntennaSerialNumber from row 32.
            if (string.IsNullOrEmpty(info.AntennaSerialNumber)) {
                table.Rows[33][0].Write(list["AntennaCalibrationDate"].DisplayName);
            }
            else {
                table.Rows[33][0].Write(list["AntennaCalibrationDate"].DisplayName);
                table.Rows[33][1].Write(info.AntennaCalibrationDate);
            }

            // The GPS rows 34 to 40 are written with no conditions.
            table.Rows[34][0].Write(list["GpsFlag"].DisplayName);
            table.Rows[34][1].Write(info.GpsFlag);

            table.Rows[35][0].Write(list["GpsQuality"].DisplayName);
            table.Rows[35][1].Write(info.GpsQuality);

            table.Rows[36][0].Write(list["GpsSatellitesInUse"].DisplayName);
            table.Rows[36][1].Write(info.GpsSatellitesInUse);

            table.Rows[37][0].Write(list["GpsFix"].DisplayName);
            table.Rows[37][1].Write(info.GpsFix);

            table.Rows[38][0].Write(list["GpsAltitude"].DisplayName);
            table.Rows[38][1].Write(info.GpsAltitude);

            table.Rows[39][0].Write(list["GpsLatitude"].DisplayName);
            table.Rows[39][1].Write(info.GpsLatitude);

            table.Rows[40][0].Write(list["GpsLongitude"].DisplayName);
            table.Rows[40][1].Write(info.GpsLongitude);

            table.Rows[41][0].Write(list["VoiceCommentAvailable"].DisplayName);
            table.Rows[41][1].Write(info.VoiceCommentAvailable);

            // Comment at row 42 is the last of the 43 rows.
            table.Rows[42][0].Write(list["Comment"].DisplayName);
            table.Rows[42][1].Write(info.Comment);

            // Saves the table with the same arguments used by every builder in the class.
            table.SaveToDocument(9600, 0);
        }
    }
}
