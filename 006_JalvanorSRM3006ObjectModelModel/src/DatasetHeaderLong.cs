using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Dataset header extended by the doublet index and by whether the dataset is stored as part
    /// of its measurement set. Long headers key the measurement frames of a measurement set, so two
    /// are equal when their headers and their long ids are equal.
    /// </summary>
    [Serializable]
    public class DatasetHeaderLong : IDatasetHeaderLong
    {
        #region fields

        private readonly IDatasetHeader _datasetHeader;
        private readonly IDatasetIdLong _datasetIdLong;

        #endregion fields

        #region constructors

        /// <summary>
        /// Comparer instance, used as the comparer of dictionaries keyed by long headers.
        /// </summary>
        public DatasetHeaderLong()
            : this(new DatasetHeader(), 0, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aDatasetHeader">header of the dataset</param>
        /// <param name="aDoubletIndex">doublet index</param>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        public DatasetHeaderLong(IDatasetHeader aDatasetHeader, int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
        {
            _datasetHeader = aDatasetHeader;
            _datasetIdLong = new DatasetIdLong(aDatasetHeader.DatasetId, aDoubletIndex, aStoredAsPartOfMeasurementSet);
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Long id of the dataset
        /// </summary>
        public IDatasetIdLong DatasetIdLong
        {
            get { return _datasetIdLong; }
        }

        /// <summary>
        /// Header of the dataset
        /// </summary>
        public IDatasetHeader DatasetHeader
        {
            get { return _datasetHeader; }
        }

        /// <summary>
        /// A voice comment exists for the measurement
        /// </summary>
        public bool VoiceCommentAvailable
        {
            get { return _datasetHeader.VoiceCommentAvailable; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// A long header belongs to the same measurement set when its header does.
        /// </summary>
        public bool IsMemberOfMeasurementSet(IDatasetHeaderLong other)
        {
            return other != null && _datasetHeader.IsMemberOfMeasurementSet(other.DatasetHeader);
        }

        /// <summary>
        /// Copy of the long header
        /// </summary>
        public IDatasetHeaderLong copy()
        {
            return new DatasetHeaderLong(_datasetHeader.copy(), _datasetIdLong.DoubletIndex, _datasetIdLong.StoredAsPartOfMeasurementSet);
        }

        /// <summary>
        /// Two long headers are equal when headers and long ids are equal.
        /// </summary>
        public bool Equals(IDatasetHeaderLong other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Object equality, the same as Equals(IDatasetHeaderLong).
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IDatasetHeaderLong);
        }

        /// <summary>
        /// Hash over header and long id.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        /// <summary>
        /// Comparer: equality of two long headers.
        /// </summary>
        public bool Equals(IDatasetHeaderLong x, IDatasetHeaderLong y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null &&
                   x.DatasetIdLong.Equals(y.DatasetIdLong) &&
                   x.DatasetHeader.Equals(y.DatasetHeader);
        }

        /// <summary>
        /// Comparer: hash of a long header.
        /// </summary>
        public int GetHashCode(IDatasetHeaderLong obj)
        {
            return obj == null ? 0 : (obj.DatasetHeader.GetHashCode() * 397) ^ obj.DatasetIdLong.DoubletIndex;
        }

        #endregion functions
    }
}
