using System;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Position of an entry in the device memory: the measurement index and the subindex of its
    /// dataset (0 for the measurement itself).
    /// </summary>
    [Serializable]
    public struct IndexInfoAlritra
    {
        private readonly int _index;
        private readonly int _subindex;

        public IndexInfoAlritra(int index, int subindex)
        {
            _index = index;
            _subindex = subindex;
        }

        /// <summary>
        /// Gets the measurement index
        /// </summary>
        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Gets the subindex
        /// </summary>
        public int Subindex
        {
            get { return _subindex; }
        }

        public override string ToString()
        {
            return _index + "." + _subindex;
        }
    }
}
