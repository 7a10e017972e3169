using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Header of a dataset: its id, the device that measured it, its type, the number of its
    /// subindices, when and how it was stored and whether a voice comment exists. Headers key the
    /// datasets of a store, so two headers are equal when they name the same dataset of the same
    /// device: same id, same device serial number and same measurement type.
    /// </summary>
    [Serializable]
    public class DatasetHeader : IDatasetHeader
    {
        #region fields

        private readonly IDatasetId _datasetId;
        private readonly IDeviceInfo _deviceInfo;
        private readonly MeasurementType _measurementType;
        private readonly int _numberOfSubindices;
        private readonly DateTime _storingDate;
        private readonly StoringMode _storingMode;
        private readonly bool _voiceCommentAvailable;

        #endregion fields

        #region constructors

        /// <summary>
        /// Comparer instance, used as the comparer of dictionaries keyed by headers.
        /// </summary>
        public DatasetHeader()
            : this(new DatasetId(), null, MeasurementType.Unknown, 0, DateTime.MinValue, StoringMode.Unknown, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DatasetHeader(IDatasetId aDatasetId, IDeviceInfo aDeviceInfo, MeasurementType aMeasurementType,
            int aNumberOfSubindices, DateTime aStoringDate, StoringMode aStoringMode, bool aVoiceCommentAvailable)
        {
            _datasetId = aDatasetId;
            _deviceInfo = aDeviceInfo;
            _measurementType = aMeasurementType;
            _numberOfSubindices = aNumberOfSubindices;
            _storingDate = aStoringDate;
            _storingMode = aStoringMode;
            _voiceCommentAvailable = aVoiceCommentAvailable;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Id of the dataset
        /// </summary>
        public IDatasetId DatasetId
        {
            get { return _datasetId; }
        }

        /// <summary>
        /// Device that measured the dataset
        /// </summary>
        public IDeviceInfo DeviceInfo
        {
            get { return _deviceInfo; }
        }

        /// <summary>
        /// Measurement type
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return _measurementType; }
        }

        /// <summary>
        /// Number of subindices (datasets) of the measurement
        /// </summary>
        public int NumberOfSubindices
        {
            get { return _numberOfSubindices; }
        }

        /// <summary>
        /// Storing date
        /// </summary>
        public DateTime StoringDate
        {
            get { return _storingDate; }
        }

        /// <summary>
        /// Storing mode
        /// </summary>
        public StoringMode StoringMode
        {
            get { return _storingMode; }
        }

        /// <summary>
        /// A voice comment exists for the measurement
        /// </summary>
        public bool VoiceCommentAvailable
        {
            get { return _voiceCommentAvailable; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// A header belongs to the same measurement set when it has the same index and comes from
        /// the same device.
        /// </summary>
        public bool IsMemberOfMeasurementSet(IDatasetHeader other)
        {
            return other != null &&
                   other.DatasetId.Index == _datasetId.Index &&
                   SerialNumberOf(other) == SerialNumberOf(this);
        }

        /// <summary>
        /// Copy of the header
        /// </summary>
        public IDatasetHeader copy()
        {
            IDeviceInfo deviceInfo = _deviceInfo == null
                ? null
                : new DeviceInfo(_deviceInfo.Name, _deviceInfo.SerialNumber, _deviceInfo.CalibrationDate, _deviceInfo.FirmwareVersion);
            return new DatasetHeader(new DatasetId(_datasetId.Index, _datasetId.SubIndex), deviceInfo, _measurementType,
                _numberOfSubindices, _storingDate, _storingMode, _voiceCommentAvailable);
        }

        /// <summary>
        /// Two headers are equal when id, device serial number and measurement type are equal.
        /// </summary>
        public bool Equals(IDatasetHeader other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Object equality, the same as Equals(IDatasetHeader).
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IDatasetHeader);
        }

        /// <summary>
        /// Hash over id, serial number and type.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        /// <summary>
        /// Comparer: equality of two headers.
        /// </summary>
        public bool Equals(IDatasetHeader x, IDatasetHeader y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null &&
                   x.DatasetId.Equals(y.DatasetId) &&
                   x.MeasurementType == y.MeasurementType &&
                   SerialNumberOf(x) == SerialNumberOf(y);
        }

        /// <summary>
        /// Comparer: hash of a header.
        /// </summary>
        public int GetHashCode(IDatasetHeader obj)
        {
            if (obj == null)
            {
                return 0;
            }

            string serialNumber = SerialNumberOf(obj);
            return (((obj.DatasetId.Index * 397) ^ obj.DatasetId.SubIndex) * 397 ^ (int)obj.MeasurementType) * 397 ^
                   (serialNumber == null ? 0 : serialNumber.GetHashCode());
        }

        /// <summary>
        /// Serial number of the device of a header, null if the header has no device.
        /// </summary>
        private static string SerialNumberOf(IDatasetHeader aDatasetHeader)
        {
            return aDatasetHeader.DeviceInfo == null ? null : aDatasetHeader.DeviceInfo.SerialNumber;
        }

        #endregion functions
    }
}
