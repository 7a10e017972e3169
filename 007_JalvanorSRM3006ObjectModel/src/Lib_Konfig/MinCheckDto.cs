/*
 * Records one table that is short of entries. TableEntryCollection.CheckMinTableEntriesForTransfer
 * creates it, and ItemBaseCollectionMinEntriesForTransferChecker gathers such records across a
 * category.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig
{
    [Serializable]
    public class MinCheckDto : IMinCheckDto
    {
        private readonly string _typeName;
        private readonly string _itemName;
        private readonly int _minEntries;

        public MinCheckDto(string typeName, string itemName, int minEntries)
        {
            _typeName = typeName;
            _itemName = itemName;
            _minEntries = minEntries;
        }

        public string TypeName
        {
            get { return _typeName; }
        }

        public string ItemName
        {
            get { return _itemName; }
        }

        /// <summary>
        /// This is the number the table needs, not the number it has; it is 1 unless a table
        /// overrides MinEntriesForTransfer.
        /// </summary>
        public int MinEntries
        {
            get { return _minEntries; }
        }
    }
}
