/*
 * Describes one stored measurement frame by wrapping a single IDatasetHeaderLong, which bundles a
 * dataset header with a doublet index and a flag for being stored as part of a measurement set.
 * The four constructors differ only in how they build or copy that wrapper, and every property
 * reads through it. copy builds a new instance from a copy of the wrapper. Two comparisons exist:
 * Equals checks the frame's identity fields including doublet index and measurement-set flag,
 * while EqualsEssentially leaves those two out.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class MeasurementFrameInfo : IMeasurementFrameInfo, IEquatable<IMeasurementFrameInfo>
    {
        /// <summary>
        /// Single backing store for all state; the getters below read either its inner
        /// DatasetHeader or its DatasetIdLong.
        /// </summary>
        private readonly IDatasetHeaderLong _datasetHeaderLong;

        public MeasurementFrameInfo(IDatasetId aDatasetId,
                                    MeasurementType aSubMeasurementType,
                                    int aNumberOfSubindices,
                                    IDeviceInfo aDeviceInfo,
                                    StoringMode aStoringMode,
                                    DateTime aStoringDate,
                                    int aDoubletIndex,
                                    bool aStoredAsPartOfMeasurementSetAsBool,
                                    bool aVoiceCommentAvailable)
        {
            // Builds the header from the loose fields. DatasetHeader takes the storing date before
            // the storing mode, the reverse of this constructor's parameter order.
            IDatasetHeader lDatasetHeader = new DatasetHeader(aDatasetId,
                                                          aDeviceInfo,
                                                          aSubMeasurementType,
                                                          aNumberOfSubindices,
                                                          aStoringDate,
                                                          aStoringMode,
                                                          aVoiceCommentAvailable);

            _datasetHeaderLong = new DatasetHeaderLong(lDatasetHeader,
                                                       aDoubletIndex,
                                                       aStoredAsPartOfMeasurementSetAsBool);
        }

        public MeasurementFrameInfo(IDatasetIdLong aDatasetIdLong,
                                    MeasurementType aSubMeasurementType,
                                    int aNumberOfSubindices,
                                    IDeviceInfo aDeviceInfo,
                                    DateTime aStoringDate,
                                    StoringMode aStoringMode,
                                    bool aVoiceCommentAvailable)
        {
            // Splits the long id: its inner DatasetId goes into the header, while its doublet
            // index and measurement-set flag go into the wrapper below.
            IDatasetHeader lDatasetHeader = new DatasetHeader(aDatasetIdLong.DatasetId,
                                                         aDeviceInfo,
                                                         aSubMeasurementType,
                                                          aNumberOfSubindices,
                                                          aStoringDate,
                                                          aStoringMode,
                                                          aVoiceCommentAvailable);

            _datasetHeaderLong = new DatasetHeaderLong(lDatasetHeader,
                                                       aDatasetIdLong.DoubletIndex,
                                                       aDatasetIdLong.StoredAsPartOfMeasurementSet);
        }

        public MeasurementFrameInfo(IDatasetHeader aDatasetHeader,
                                    int aDoubletIndex,
                                    bool aStoredAsPartOfMeasurementSetAsBool)
        {
            // Builds a fresh header from the given header's values, so the header object is not
            // shared with the caller, though references such as DatasetId and DeviceInfo are
            // passed through as they are.
            IDatasetHeader lDatasetHeader = new DatasetHeader(
                                                        aDatasetHeader.DatasetId,
                                                        aDatasetHeader.DeviceInfo,
                                                        aDatasetHeader.MeasurementType,
                                                        aDatasetHeader.NumberOfSubindices,
                                                        aDatasetHeader.StoringDate,
                                                        aDatasetHeader.StoringMode,
                                                        aDatasetHeader.VoiceCommentAvailable);

            _datasetHeaderLong = new DatasetHeaderLong(lDatasetHeader,
                                                       aDoubletIndex,
                                                       aStoredAsPartOfMeasurementSetAsBool);
        }

        public MeasurementFrameInfo(IDatasetHeaderLong aDatasetHeaderLong)
        {
            // Keeps the result of copy() on the argument rather than the argument itself.
            _datasetHeaderLong = aDatasetHeaderLong.copy();
        }


        #region PublicProperties

        /// <summary>
        /// Returns the internal wrapper itself, not a copy.
        /// </summary>
        public IDatasetHeaderLong DatasetHeaderLong
        {
            get
            {
                return _datasetHeaderLong;
            }
        }
        public IDatasetId DatasetId
        {
            get { return _datasetHeaderLong.DatasetHeader.DatasetId; }
        }
        public IDatasetIdLong DatasetIdLong
        {
            get
            {
                return _datasetHeaderLong.DatasetIdLong;
            }
        }

        public IDeviceInfo DeviceInfo
        {
            get { return _datasetHeaderLong.DatasetHeader.DeviceInfo; }
        }
        public int DoubletIndex
        {
            get { return _datasetHeaderLong.DatasetIdLong.DoubletIndex; }
        }
        public MeasurementType MeasurementType
        {
            get { return _datasetHeaderLong.DatasetHeader.MeasurementType; }
        }
        public int NumberOfSubindices
        {
            get { return _datasetHeaderLong.DatasetHeader.NumberOfSubindices; }
        }
        public bool StoredAsPartOfMeasurementSet
        {
            get { return _datasetHeaderLong.DatasetIdLong.StoredAsPartOfMeasurementSet; }
        }
        public DateTime StoringDate
        {
            get { return _datasetHeaderLong.DatasetHeader.StoringDate; }
        }
        public StoringMode StoringMode
        {
            get { return _datasetHeaderLong.DatasetHeader.StoringMode; }
        }

        /// <summary>
        /// Read from the wrapper directly, unlike most other header values, which come from its
        /// inner DatasetHeader.
        /// </summary>
        public bool VoiceCommentAvailable
        {
            get { return _datasetHeaderLong.VoiceCommentAvailable; }
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// The constructor used here calls copy() on its argument as well, so the wrapper it stores
        /// comes from a second copy() call.
        /// </summary>
        public IMeasurementFrameInfo copy()
        {
            IDatasetHeaderLong aDatasetHeaderLongCopy = _datasetHeaderLong.copy();
            return new MeasurementFrameInfo(aDatasetHeaderLongCopy);
        }

        /// <summary>
        /// Compares field by field and returns false at the first difference. DatasetId is compared
        /// only by SubIndex, device info by name, serial number, calibration date and firmware
        /// version, and VoiceCommentAvailable is not compared at all. A null DatasetId or
        /// DeviceInfo on either side throws NullReferenceException rather than returning false.
        /// </summary>
        public bool Equals(IMeasurementFrameInfo other)
        {
            if (other == null)
                return false;

            if (other.DatasetId.SubIndex != this.DatasetId.SubIndex)
                return false;

            if (other.DeviceInfo.Name != this.DeviceInfo.Name)
                return false;

            if (other.DeviceInfo.SerialNumber != this.DeviceInfo.SerialNumber)
                return false;

            if (other.DeviceInfo.CalibrationDate != this.DeviceInfo.CalibrationDate)
                return false;

            if (other.DeviceInfo.FirmwareVersion != this.DeviceInfo.FirmwareVersion)
                return false;

            if (other.DoubletIndex != this.DoubletIndex)
                return false;

            if (other.MeasurementType != this.MeasurementType)
                return false;

            if (other.NumberOfSubindices != this.NumberOfSubindices)
                return false;

            if (other.StoredAsPartOfMeasurementSet != this.StoredAsPartOfMeasurementSet)
                return false;

            if (other.StoringDate != this.StoringDate)
                return false;

            if (other.StoringMode != this.StoringMode)
                return false;

            return true;
        }

        /// <summary>
        /// Same checks as Equals minus DoubletIndex and StoredAsPartOfMeasurementSet. Example: two
        /// frames identical except doublet index 0 and 1 give false from Equals and true here.
        /// </summary>
        public bool EqualsEssentially(IMeasurementFrameInfo other)
        {
            if (other == null)
                return false;

            if (other.DatasetId.SubIndex != this.DatasetId.SubIndex)
                return false;

            if (other.DeviceInfo.Name != this.DeviceInfo.Name)
                return false;

            if (other.DeviceInfo.SerialNumber != this.DeviceInfo.SerialNumber)
                return false;

            if (other.DeviceInfo.CalibrationDate != this.DeviceInfo.CalibrationDate)
                return false;

            if (other.DeviceInfo.FirmwareVersion != this.DeviceInfo.FirmwareVersion)
                return false;

            if (other.MeasurementType != this.MeasurementType)
                return false;

            if (other.NumberOfSubindices != this.NumberOfSubindices)
                return false;

            if (other.StoringDate != this.StoringDate)
                return false;

            if (other.StoringMode != this.StoringMode)
                return false;

            return true;
        }
        #endregion
    }
}
