using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Version of a stored format: index, subindex and subsubindex (major, minor, patch).
    /// </summary>
    [Serializable]
    public class VersionId : IVersionId
    {
        #region fields

        private readonly int _index;
        private readonly int _subIndex;
        private readonly int _subSubIndex;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aIndex">major version</param>
        /// <param name="aSubIndex">minor version</param>
        /// <param name="aSubSubIndex">patch version</param>
        public VersionId(int aIndex, int aSubIndex, int aSubSubIndex)
        {
            _index = aIndex;
            _subIndex = aSubIndex;
            _subSubIndex = aSubSubIndex;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Major version
        /// </summary>
        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Minor version
        /// </summary>
        public int SubIndex
        {
            get { return _subIndex; }
        }

        /// <summary>
        /// Patch version
        /// </summary>
        public int SubSubIndex
        {
            get { return _subSubIndex; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Two versions are equal when all three numbers are equal.
        /// </summary>
        public bool Equals(IVersionId other)
        {
            return other != null && other.Index == _index && other.SubIndex == _subIndex && other.SubSubIndex == _subSubIndex;
        }

        /// <summary>
        /// Object equality, the same as Equals(IVersionId).
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IVersionId);
        }

        /// <summary>
        /// Hash over the three numbers.
        /// </summary>
        public override int GetHashCode()
        {
            return (((_index * 397) ^ _subIndex) * 397) ^ _subSubIndex;
        }

        #endregion functions
    }
}
