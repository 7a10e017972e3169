using System;
using System.Globalization;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Identity of a dataset in a store: the measurement index and the subindex of the dataset
    /// within that measurement (0 for the measurement itself). The text form is "Index.SubIndex".
    /// </summary>
    [Serializable]
    public class DatasetId : IDatasetId
    {
        #region fields

        /// <summary>
        /// Separator between index and subindex in the text form.
        /// </summary>
        private const char Separator = '.';

        private readonly int _index;
        private readonly int _subIndex;

        #endregion fields

        #region constructors

        /// <summary>
        /// Comparer instance, also an empty id (0.0).
        /// </summary>
        public DatasetId()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aIndex">index of the measurement</param>
        /// <param name="aSubIndex">subindex of the dataset within the measurement</param>
        public DatasetId(int aIndex, int aSubIndex)
        {
            _index = aIndex;
            _subIndex = aSubIndex;
        }

        /// <summary>
        /// Constructor from the text form "Index.SubIndex" (as written by ToString). A text without
        /// a subindex gives subindex 0; a text that is no id gives 0.0.
        /// </summary>
        /// <param name="aDatasetId">text form of the id</param>
        public DatasetId(string aDatasetId)
        {
            string[] parts = (aDatasetId ?? string.Empty).Split(Separator);
            int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out _index);
            if (parts.Length > 1)
            {
                int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out _subIndex);
            }
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Index of the measurement
        /// </summary>
        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Subindex of the dataset within the measurement
        /// </summary>
        public int SubIndex
        {
            get { return _subIndex; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Text form "Index.SubIndex"
        /// </summary>
        public override string ToString()
        {
            return _index.ToString(CultureInfo.InvariantCulture) + Separator + _subIndex.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Two ids are equal when index and subindex are equal.
        /// </summary>
        public bool Equals(IDatasetId other)
        {
            return other != null && other.Index == _index && other.SubIndex == _subIndex;
        }

        /// <summary>
        /// Object equality, the same as Equals(IDatasetId).
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IDatasetId);
        }

        /// <summary>
        /// Hash over index and subindex.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        /// <summary>
        /// Comparer: equality of two ids.
        /// </summary>
        public bool Equals(IDatasetId x, IDatasetId y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.Index == y.Index && x.SubIndex == y.SubIndex;
        }

        /// <summary>
        /// Comparer: hash of an id.
        /// </summary>
        public int GetHashCode(IDatasetId obj)
        {
            return obj == null ? 0 : (obj.Index * 397) ^ obj.SubIndex;
        }

        #endregion functions
    }
}
