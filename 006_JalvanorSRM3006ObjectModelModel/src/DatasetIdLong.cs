using System;
using System.Globalization;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Dataset id extended by the doublet index (the n-th copy of the same dataset in one store)
    /// and by whether the dataset is stored as part of its measurement set. The text form is
    /// "Index.SubIndex;DoubletIndex;StoredAsPartOfMeasurementSet".
    /// </summary>
    [Serializable]
    public class DatasetIdLong : IDatasetIdLong
    {
        #region fields

        /// <summary>
        /// Separator between the parts of the text form.
        /// </summary>
        private const char Separator = ';';

        private readonly IDatasetId _datasetId;
        private readonly int _doubletIndex;
        private readonly bool _storedAsPartOfMeasurementSet;

        #endregion fields

        #region constructors

        /// <summary>
        /// Comparer instance, also an empty id.
        /// </summary>
        public DatasetIdLong()
            : this(new DatasetId(), 0, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aDatasetId">id of the dataset</param>
        /// <param name="aDoubletIndex">doublet index</param>
        /// <param name="aStoredAsPartOfMeasurementSet">stored as part of its measurement set</param>
        public DatasetIdLong(IDatasetId aDatasetId, int aDoubletIndex, bool aStoredAsPartOfMeasurementSet)
        {
            _datasetId = aDatasetId;
            _doubletIndex = aDoubletIndex;
            _storedAsPartOfMeasurementSet = aStoredAsPartOfMeasurementSet;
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
        /// Index of the measurement
        /// </summary>
        public int Index
        {
            get { return _datasetId.Index; }
        }

        /// <summary>
        /// Subindex of the dataset
        /// </summary>
        public int SubIndex
        {
            get { return _datasetId.SubIndex; }
        }

        /// <summary>
        /// Doublet index
        /// </summary>
        public int DoubletIndex
        {
            get { return _doubletIndex; }
        }

        /// <summary>
        /// Stored as part of its measurement set
        /// </summary>
        public bool StoredAsPartOfMeasurementSet
        {
            get { return _storedAsPartOfMeasurementSet; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Text form "Index.SubIndex;DoubletIndex;StoredAsPartOfMeasurementSet"
        /// </summary>
        public override string ToString()
        {
            return _datasetId + Separator.ToString() + _doubletIndex.ToString(CultureInfo.InvariantCulture) + Separator + _storedAsPartOfMeasurementSet;
        }

        /// <summary>
        /// Two long ids are equal when id, doublet index and the set flag are equal.
        /// </summary>
        public bool Equals(IDatasetIdLong other)
        {
            return Equals(this, other);
        }

        /// <summary>
        /// Object equality, the same as Equals(IDatasetIdLong).
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IDatasetIdLong);
        }

        /// <summary>
        /// Hash over id and doublet index.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        /// <summary>
        /// Comparer: equality of two long ids.
        /// </summary>
        public bool Equals(IDatasetIdLong x, IDatasetIdLong y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null &&
                   x.Index == y.Index &&
                   x.SubIndex == y.SubIndex &&
                   x.DoubletIndex == y.DoubletIndex &&
                   x.StoredAsPartOfMeasurementSet == y.StoredAsPartOfMeasurementSet;
        }

        /// <summary>
        /// Comparer: hash of a long id.
        /// </summary>
        public int GetHashCode(IDatasetIdLong obj)
        {
            return obj == null ? 0 : (((obj.Index * 397) ^ obj.SubIndex) * 397) ^ obj.DoubletIndex;
        }

        #endregion functions
    }
}
