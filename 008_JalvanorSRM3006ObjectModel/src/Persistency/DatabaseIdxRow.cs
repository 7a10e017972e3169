/*
 * Holds one index row as text columns, filled either with fixed empty values or from a measurement
 * frame and its device info. The typed ...As members parse those strings again on every read, and
 * MeasurementFrameSubset rebuilds a complete frame from them. Every string written must therefore
 * parse back: invariant culture for numbers, enum names for enums, and bool text for flags. The
 * storing time is kept twice, as text and as ticks. Equality compares only the long id, the frame
 * type, the measurement type and the device serial number.
 */
using System;
using System.Globalization;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Persistency.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model.Persistency
{
    /// <summary>
    /// One row of a database index: the header of one measurement (subindex 0) or of one of its
    /// datasets. The columns are kept as text, as the lists show them; the ...As&lt;Type&gt;
    /// members read and write the same columns typed. The measurement frame of the row is built
    /// from the columns, so a changed id or subindex count shows in the frame as well.
    /// </summary>
    [Serializable]
    public class DatabaseIdxRow : IDatabaseIdxRow
    {
        #region fields

        /// <summary>
        /// Id of an empty row: it matches no dataset.
        /// </summary>
        private const string EmptyDatasetId = "-1.-1";

        /// <summary>
        /// Format of the storing date and time column (universal sortable)
        /// </summary>
        private const string StoringDateTimeFormat = "u";

        /// <summary>
        /// Text of the form "Index.SubIndex"; DatasetIdAsDatasetId and MeasurementFrameSubset build
        /// a DatasetId from it, so it must stay readable by that constructor.
        /// </summary>
        private string _datasetId;
        private string _doubletIndex;
        private string _storedAsPartOfMeasurementSet;
        private string _measurementType;
        private string _measurementFrameDataType;
        private string _numberOfSubindices;
        private string _storingMode;
        private string _storingDateTime;
        /// <summary>
        /// Holds the exact instant, because the "u" text keeps only whole seconds.
        /// </summary>
        private long _storingDateTimeTicks;
        private string _voiceCommentAvailable;
        private string _comment;
        private string _devName;
        private string _devSerialNumber;
        /// <summary>
        /// Kept only as ticks, since no column shows it; 0 ticks reads back as DateTime.MinValue.
        /// </summary>
        private long _devCalibrationDateTicks;
        private string _devFirmwareVersion;
        /// <summary>
        /// Not a column; the empty row leaves it false, and MeasurementFrameSubset passes it
        /// through unchanged.
        /// </summary>
        private bool _isMeasurementFrameOk;

        #endregion fields

        #region constructors

        /// <summary>
        /// Empty row
        /// </summary>
        public DatabaseIdxRow()
        {
            _datasetId = EmptyDatasetId;
            // "0" rather than empty text, so the int.Parse calls in the typed views also succeed
            // on an empty row.
            _doubletIndex = "0";
            _storedAsPartOfMeasurementSet = false.ToString();
            // Enum names are stored so that Enum.Parse in MeasurementTypeAsEnum and the other enum
            // views reads them back.
            _measurementType = MeasurementType.Unknown.ToString();
            _measurementFrameDataType = MeasurementFrameDataType.Unknown.ToString();
            _numberOfSubindices = "0";
            _storingMode = Jalvanor.SRM3006.ObjectModel.Model.Interfaces.StoringMode.Unknown.ToString();
            // Sets the text and the ticks together; the calibration ticks stay at their default of
            // 0.
            setStoringDateTime(DateTime.MinValue);
            _voiceCommentAvailable = false.ToString();
            _comment = string.Empty;
            _devName = string.Empty;
            _devSerialNumber = string.Empty;
            _devFirmwareVersion = string.Empty;
        }

        /// <summary>
        /// Row of a measurement frame
        /// </summary>
        /// <param name="aMeasurementFrame">the frame that the row describes</param>
        public DatabaseIdxRow(IMeasurementFrame aMeasurementFrame)
        {
            IMeasurementFrameInfo info = aMeasurementFrame.MeasurementFrameInfo;
            IDeviceInfo deviceInfo = info.DeviceInfo;

            _datasetId = info.DatasetId.ToString();
            // Written with the invariant culture to match the int.Parse in DoubletIndexAsInt.
            _doubletIndex = info.DoubletIndex.ToString(CultureInfo.InvariantCulture);
            _storedAsPartOfMeasurementSet = info.StoredAsPartOfMeasurementSet.ToString();
            _measurementType = info.MeasurementType.ToString();
            _measurementFrameDataType = aMeasurementFrame.MeasurementFrameDataType.ToString();
            _numberOfSubindices = info.NumberOfSubindices.ToString(CultureInfo.InvariantCulture);
            _storingMode = info.StoringMode.ToString();
            setStoringDateTime(info.StoringDate);
            _voiceCommentAvailable = info.VoiceCommentAvailable.ToString();
            // A null comment is stored as empty text, so Comment never returns null from this
            // constructor.
            _comment = aMeasurementFrame.Comment ?? string.Empty;
            // Without device info, the row gets an empty name, serial number and firmware, and
            // calibration ticks of 0.
            _devName = deviceInfo == null ? string.Empty : deviceInfo.Name;
            _devSerialNumber = deviceInfo == null ? string.Empty : deviceInfo.SerialNumber;
            _devCalibrationDateTicks = deviceInfo == null ? 0 : deviceInfo.CalibrationDate.Ticks;
            _devFirmwareVersion = deviceInfo == null ? string.Empty : deviceInfo.FirmwareVersion;
            _isMeasurementFrameOk = aMeasurementFrame.IsMeasurementFrameOk;
        }

        #endregion constructors

        #region columns

        public string DatasetId
        {
            get { return _datasetId; }
        }

        public string DatasetIdLong
        {
            // For doublet index 1 of dataset "5.2" in no set, this gives "5.2;1;False".
            get { return _datasetId + ";" + _doubletIndex + ";" + _storedAsPartOfMeasurementSet; }
        }

        public string DoubletIndex
        {
            get { return _doubletIndex; }
        }

        public string StoringMode
        {
            get { return _storingMode; }
        }

        public string StoringDateTime
        {
            get { return _storingDateTime; }
        }

        public string VoiceCommentAvailable
        {
            get { return _voiceCommentAvailable; }
        }

        public string Comment
        {
            get { return _comment; }
        }

        public string DevSerialNumber
        {
            get { return _devSerialNumber; }
        }

        #endregion columns

        #region typed views

        public IDatasetId DatasetIdAsDatasetId
        {
            // Each read makes a new DatasetId, so changing it does not change the row; only the
            // setter writes back, through ToString.
            get { return new Jalvanor.SRM3006.ObjectModel.Model.DatasetId(_datasetId); }
            set { _datasetId = value.ToString(); }
        }

        public int NumberOfSubindicesAsInt
        {
            // Throws FormatException if the text is not an integer; both constructors write
            // integers.
            get { return int.Parse(_numberOfSubindices, CultureInfo.InvariantCulture); }
            set { _numberOfSubindices = value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Doublet index; the persistency manager sets it when a measurement is added to a
        /// database that already holds another measurement with the same index.
        /// </summary>
        public int DoubletIndexAsInt
        {
            get { return int.Parse(_doubletIndex, CultureInfo.InvariantCulture); }
            // Changing it also changes DatasetIdLong, the equality and hash of the row, and the
            // frame built by MeasurementFrameSubset, because all of them read this column.
            internal set { _doubletIndex = value.ToString(CultureInfo.InvariantCulture); }
        }

        public StoringMode StoringModeAsEnum
        {
            // Enum.Parse is case-sensitive here and throws for a name that is not a StoringMode.
            get { return (StoringMode)Enum.Parse(typeof(StoringMode), _storingMode); }
        }

        public DateTime StoringDateTimeAsDateTime
        {
            // Built from the ticks rather than by parsing the text, so fractions of a second are
            // kept.
            get { return new DateTime(_storingDateTimeTicks); }
        }

        public bool VoiceCommentAvailableAsBool
        {
            // Convert.ToBoolean reads "True" or "False" in any letter case and throws for other
            // text.
            get { return Convert.ToBoolean(_voiceCommentAvailable); }
            set { _voiceCommentAvailable = value.ToString(); }
        }

        public MeasurementType MeasurementTypeAsEnum
        {
            get { return (MeasurementType)Enum.Parse(typeof(MeasurementType), _measurementType); }
        }

        public MeasurementFrameDataType MeasurementFrameDataTypeAsEnum
        {
            get { return (MeasurementFrameDataType)Enum.Parse(typeof(MeasurementFrameDataType), _measurementFrameDataType); }
        }

        public IDatasetHeaderLong DatasetHeaderLong
        {
            // Builds the whole frame on each read just to get the header.
            get { return MeasurementFrameSubset.MeasurementFrameInfo.DatasetHeaderLong; }
        }

        public IMeasurementFrame MeasurementFrameSubset
        {
            get
            {
                // A device info is always made, even for a row made without one: empty strings and
                // a calibration date of DateTime.MinValue.
                IDeviceInfo deviceInfo = new DeviceInfo(_devName, _devSerialNumber, new DateTime(_devCalibrationDateTicks), _devFirmwareVersion);
                IMeasurementFrameInfo info = new MeasurementFrameInfo(DatasetIdAsDatasetId,
                                                                      MeasurementTypeAsEnum,
                                                                      NumberOfSubindicesAsInt,
                                                                      deviceInfo,
                                                                      StoringModeAsEnum,
                                                                      StoringDateTimeAsDateTime,
                                                                      DoubletIndexAsInt,
                                                                      Convert.ToBoolean(_storedAsPartOfMeasurementSet),
                                                                      VoiceCommentAvailableAsBool);
                // The voice comment is null because a row holds no audio; callers that need it add
                // it from the audio file.
                return new MeasurementFrame(info, MeasurementFrameDataTypeAsEnum, new Comments(_comment, null), _isMeasurementFrameOk);
            }
        }

        #endregion typed views

        #region functions

        public IDatabaseIdxRow copy()
        {
            // A shallow copy is independent here, because every field is a string, a long or a
            // bool.
            return (IDatabaseIdxRow)MemberwiseClone();
        }

        public IDatabaseIdxRow copy(IDatabaseIdxRow aDatabaseIdxRow)
        {
            // Returns a copy of the given row, not of this one.
            return aDatabaseIdxRow.copy();
        }

        /// <summary>
        /// Two rows are equal when they describe the same dataset: the same long id, the same kind
        /// of frame, the same measurement type and the same device.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only DatabaseIdxRow instances can be equal; any other IDatabaseIdxRow gives false.
            DatabaseIdxRow other = obj as DatabaseIdxRow;
            // Comment, storing mode, storing time and subindex count are not compared, so IndexOf
            // over a list finds a row that differs only in these.
            return other != null &&
                   other.DatasetIdLong == DatasetIdLong &&
                   other._measurementFrameDataType == _measurementFrameDataType &&
                   other._measurementType == _measurementType &&
                   other._devSerialNumber == _devSerialNumber;
        }

        public override int GetHashCode()
        {
            // Equal rows share the long id, frame type and serial number, so they get the same
            // hash.
            return (DatasetIdLong.GetHashCode() * 397) ^ _measurementFrameDataType.GetHashCode() ^ (_devSerialNumber ?? string.Empty).GetHashCode();
        }

        private void setStoringDateTime(DateTime aStoringDateTime)
        {
            _storingDateTimeTicks = aStoringDateTime.Ticks;
            // "u" formats the value as it is, with a trailing Z and whole seconds, and does not
            // convert it to universal time.
            _storingDateTime = aStoringDateTime.ToString(StoringDateTimeFormat, CultureInfo.InvariantCulture);
        }

        #endregion functions
    }
}
