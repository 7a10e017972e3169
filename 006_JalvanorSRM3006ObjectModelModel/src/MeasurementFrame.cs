using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Screenshots.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The frame of a dataset: its identity and header (measurement frame info), whether it holds
    /// measurement data or a screenshot, its comments and whether the device reported the frame as
    /// valid. A frame is built from a measurement or a dataset read from the device memory, or from
    /// its parts (when read back from a database).
    /// </summary>
    [Serializable]
    public class MeasurementFrame : IMeasurementFrame
    {
        #region fields

        /// <summary>
        /// Number of subindices of a single dataset (it is not a measurement of its own).
        /// </summary>
        private const int NumberSubindicesOfDataset = 0;

        private readonly IMeasurementFrameInfo _measurementFrameInfo;
        private readonly MeasurementFrameDataType _measurementFrameDataType;
        private readonly IComments _comments;
        private bool _isMeasurementFrameOk;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor from its parts.
        /// </summary>
        /// <param name="aMeasurementFrameInfo">identity and header</param>
        /// <param name="aMeasurementFrameDataType">measurement data or screenshot</param>
        /// <param name="aComments">comments of the measurement</param>
        /// <param name="aIsMeasurementFrameOk">the device reported the frame as valid</param>
        public MeasurementFrame(IMeasurementFrameInfo aMeasurementFrameInfo, MeasurementFrameDataType aMeasurementFrameDataType,
            IComments aComments, bool aIsMeasurementFrameOk)
        {
            _measurementFrameInfo = aMeasurementFrameInfo;
            _measurementFrameDataType = aMeasurementFrameDataType;
            _comments = aComments;
            _isMeasurementFrameOk = aIsMeasurementFrameOk;
        }

        /// <summary>
        /// Constructor from a measurement (index entry) read from the device memory.
        /// </summary>
        /// <param name="aMeasurementNewAlritra">measurement read from the device memory</param>
        /// <param name="aDoubletIndex">doublet index</param>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        public MeasurementFrame(IMeasurementNewAlritra aMeasurementNewAlritra, int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
            : this(CreateMeasurementFrameInfo(aMeasurementNewAlritra, aDoubletIndex, aStoredAsPartOfMeasurementSet),
                   MeasurementFrameDataType.DatasetMeasurementAndSpectrum,
                   new Comments(aMeasurementNewAlritra.Comment, aMeasurementNewAlritra.VoiceCommentSoundData),
                   aMeasurementNewAlritra.IsMeasurementFrameOk)
        {
        }

        /// <summary>
        /// Constructor from a dataset (sub-measurement) read from the device memory.
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        /// <param name="aDoubletIndex">doublet index</param>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        public MeasurementFrame(ISubMeasurementAlritra aSubMeasurementAlritra, int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
            : this(CreateMeasurementFrameInfo(aSubMeasurementAlritra, aDoubletIndex, aStoredAsPartOfMeasurementSet),
                   MeasurementFrameDataType.DatasetMeasurementAndSpectrum,
                   new Comments(aSubMeasurementAlritra.Comment, null),
                   aSubMeasurementAlritra.IsMeasurementFrameOk)
        {
        }

        /// <summary>
        /// Constructor from a screenshot (index entry) read from the device memory.
        /// </summary>
        /// <param name="aMeasurementNewScreenshotAlritra">screenshot read from the device memory</param>
        /// <param name="aDoubletIndex">doublet index</param>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        public MeasurementFrame(IMeasurementNewScreenshotAlritra aMeasurementNewScreenshotAlritra, int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
            : this(CreateMeasurementFrameInfo(aMeasurementNewScreenshotAlritra, aDoubletIndex, aStoredAsPartOfMeasurementSet),
                   MeasurementFrameDataType.DatasetScreenshot,
                   new Comments(aMeasurementNewScreenshotAlritra.Comment, null),
                   aMeasurementNewScreenshotAlritra.IsMeasurementFrameOk)
        {
        }

        /// <summary>
        /// Constructor from a screenshot dataset read from the device memory.
        /// </summary>
        /// <param name="aSubMeasurementScreenshotAlritra">screenshot dataset read from the device memory</param>
        /// <param name="aDoubletIndex">doublet index</param>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        public MeasurementFrame(ISubMeasurementScreenshotAlritra aSubMeasurementScreenshotAlritra, int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
            : this(CreateMeasurementFrameInfo(aSubMeasurementScreenshotAlritra, aDoubletIndex, aStoredAsPartOfMeasurementSet),
                   MeasurementFrameDataType.DatasetScreenshot,
                   new Comments(aSubMeasurementScreenshotAlritra.Comment, null),
                   aSubMeasurementScreenshotAlritra.IsMeasurementFrameOk)
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Comments of the measurement
        /// </summary>
        public IComments Comments
        {
            get { return _comments; }
        }

        /// <summary>
        /// Text comment of the measurement
        /// </summary>
        public string Comment
        {
            get { return _comments == null ? null : _comments.Comment; }
        }

        /// <summary>
        /// Long id of the dataset
        /// </summary>
        public IDatasetIdLong DatasetIdLong
        {
            get { return _measurementFrameInfo.DatasetIdLong; }
        }

        /// <summary>
        /// Measurement data or screenshot
        /// </summary>
        public MeasurementFrameDataType MeasurementFrameDataType
        {
            get { return _measurementFrameDataType; }
        }

        /// <summary>
        /// Identity and header
        /// </summary>
        public IMeasurementFrameInfo MeasurementFrameInfo
        {
            get { return _measurementFrameInfo; }
        }

        /// <summary>
        /// The device reported the frame as valid
        /// </summary>
        public bool IsMeasurementFrameOk
        {
            get { return _isMeasurementFrameOk; }
            set { _isMeasurementFrameOk = value; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Copy of the frame
        /// </summary>
        public IMeasurementFrame copy()
        {
            return new MeasurementFrame(_measurementFrameInfo.copy(), _measurementFrameDataType,
                _comments == null ? null : _comments.copy(), _isMeasurementFrameOk);
        }

        /// <summary>
        /// Copy of the frame with another doublet index and set flag
        /// </summary>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        /// <param name="aDoubletIndex">doublet index</param>
        public IMeasurementFrame copyWithOverrides(bool aStoredAsPartOfMeasurementSet, int aDoubletIndex)
        {
            IMeasurementFrameInfo measurementFrameInfo = new MeasurementFrameInfo(_measurementFrameInfo.DatasetHeaderLong.DatasetHeader.copy(),
                aDoubletIndex, aStoredAsPartOfMeasurementSet);
            return new MeasurementFrame(measurementFrameInfo, _measurementFrameDataType,
                _comments == null ? null : _comments.copy(), _isMeasurementFrameOk);
        }

        /// <summary>
        /// Two frames are equal when they are the same dataset (long id) of the same kind with equal
        /// frame infos.
        /// </summary>
        public bool Equals(IMeasurementFrame other)
        {
            return other != null &&
                   other.MeasurementFrameDataType == _measurementFrameDataType &&
                   DatasetIdLong.Equals(other.DatasetIdLong) &&
                   _measurementFrameInfo.Equals(other.MeasurementFrameInfo);
        }

        /// <summary>
        /// Two frames are essentially equal when they are the same dataset (id) of the same kind,
        /// whatever their doublet index and set flag.
        /// </summary>
        public bool EqualsEssentially(IMeasurementFrame other)
        {
            return other != null &&
                   other.MeasurementFrameDataType == _measurementFrameDataType &&
                   DatasetIdLong.DatasetId.Equals(other.DatasetIdLong.DatasetId) &&
                   _measurementFrameInfo.EqualsEssentially(other.MeasurementFrameInfo);
        }

        /// <summary>
        /// Frame info of a measurement or screenshot (index entry) read from the device memory: the
        /// index entry carries the serial number but no calibration date or firmware version.
        /// </summary>
        private static IMeasurementFrameInfo CreateMeasurementFrameInfo(IMeasurementNewAlritra aMeasurementNewAlritra,
            int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
        {
            return new MeasurementFrameInfo(MeasurementTypeConvert.GetDataSetID(aMeasurementNewAlritra.Info),
                                            MeasurementTypeConvert.GetMeasurementType(aMeasurementNewAlritra.Type),
                                            aMeasurementNewAlritra.NumberSubindices,
                                            new DeviceInfo(CommonStrings.DeviceName, aMeasurementNewAlritra.DeviceSerialNumber, DateTime.MinValue, string.Empty),
                                            SubMeasurementTypeConvert.GetStoringMode(aMeasurementNewAlritra.StoringMode),
                                            aMeasurementNewAlritra.StoringDate,
                                            aDoubletIndex,
                                            aStoredAsPartOfMeasurementSet,
                                            aMeasurementNewAlritra.VoiceCommentAvailable);
        }

        /// <summary>
        /// Frame info of a dataset read from the device memory: a single dataset has no
        /// subindices of its own.
        /// </summary>
        private static IMeasurementFrameInfo CreateMeasurementFrameInfo(ISubMeasurementAlritra aSubMeasurementAlritra,
            int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
        {
            return new MeasurementFrameInfo(MeasurementTypeConvert.GetDataSetID(aSubMeasurementAlritra.Info),
                                            MeasurementTypeConvert.GetMeasurementType(aSubMeasurementAlritra.Type),
                                            NumberSubindicesOfDataset,
                                            new DeviceInfo(CommonStrings.DeviceName,
                                                           aSubMeasurementAlritra.DeviceSerialNumber,
                                                           aSubMeasurementAlritra.DeviceCalibrationDate,
                                                           aSubMeasurementAlritra.DeviceFirmwareVersion),
                                            SubMeasurementTypeConvert.GetStoringMode(aSubMeasurementAlritra.StoringMode),
                                            aSubMeasurementAlritra.StoringDate,
                                            aDoubletIndex,
                                            aStoredAsPartOfMeasurementSet,
                                            aSubMeasurementAlritra.VoiceCommentAvailable);
        }

        #endregion functions
    }
}
