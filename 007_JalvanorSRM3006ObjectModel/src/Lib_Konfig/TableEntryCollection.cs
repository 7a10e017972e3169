using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Lib_Konfig.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig
{
    /// <summary>
    /// Entry table of a library item (calibration points, services, transmitters, setup
    /// sequences). Its Parent is the item that owns it, and added entries get that item as their
    /// Parent.
    /// </summary>
    [Serializable]
    public abstract class TableEntryCollection<T> : ItemBaseWithRemoveCollection<T>
        where T : IItemBase
    {
        /// <summary>
        /// Number of entries the device needs before it accepts the table.
        /// </summary>
        protected virtual int MinEntriesForTransfer
        {
            get { return 1; }
        }

        /// <summary>
        /// On false, failedItems holds one entry naming the table (typeName) and its item.
        /// </summary>
        public bool CheckMinTableEntriesForTransfer(out List<IMinCheckDto> failedItems, string typeName, string itemName)
        {
            failedItems = null;
            if (Count >= MinEntriesForTransfer)
            {
                return true;
            }
            failedItems = new List<IMinCheckDto>();
            failedItems.Add(new MinCheckDto(typeName, itemName, MinEntriesForTransfer));
            return false;
        }

        /// <summary>
        /// Makes owner (the item the table belongs to) the Parent of the table and of its entries.
        /// </summary>
        internal void SetOwner(IItemBase owner)
        {
            Parent = owner;
            foreach (T entry in List)
            {
                entry.Parent = owner;
            }
        }

        protected void AddEntry(T entry)
        {
            entry.Parent = Parent;
            Add(entry);
        }

        protected void InsertEntry(int index, T entry)
        {
            entry.Parent = Parent;
            Insert(index, entry);
        }

        /// <summary>
        /// False, with the reason in LastError, for null or an entry of another table.
        /// </summary>
        protected bool CheckEntryInCollection(T entry)
        {
            if (entry == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            if (!List.Contains(entry))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_ItemNotFound");
                return false;
            }
            return true;
        }
    }
}
