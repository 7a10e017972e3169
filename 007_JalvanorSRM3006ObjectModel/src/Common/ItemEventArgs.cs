using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Arguments of OnItemChanged: the item that was added or changed (for a collection, the
    /// entry concerned; for a removal, the collection itself).
    /// </summary>
    [Serializable]
    public class ItemEventArgs : EventArgs
    {
        private readonly IItemBase _item;

        public ItemEventArgs(IItemBase item)
        {
            _item = item;
        }

        public IItemBase Item
        {
            get { return _item; }
        }
    }
}
