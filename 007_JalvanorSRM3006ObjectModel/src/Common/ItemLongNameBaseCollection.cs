using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Items of one library category. Its Parent is the library; an item added through TryAdd
    /// gets that library as its Parent.
    /// </summary>
    [Serializable]
    public class ItemLongNameBaseCollection<T> : ItemBaseCollection<T>, IItemLongNameBaseCollection<T>, IItemLongNameBaseCategory
        where T : IItemLongNameBase
    {
        /// <summary>
        /// Refuses null and a long name that another item of the collection already has.
        /// </summary>
        public bool TryAdd(T item)
        {
            if (item == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            if (ContainsName(item.LongName, null))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NameAlreadyExists");
                return false;
            }
            item.Parent = Parent;
            Add(item);
            return true;
        }

        /// <summary>
        /// True when an item other than except has this long name.
        /// </summary>
        internal bool ContainsName(string longname, IItemLongNameBase except)
        {
            foreach (T item in List)
            {
                if (!ReferenceEquals(item, except) && item.LongName == longname)
                {
                    return true;
                }
            }
            return false;
        }

        internal bool Contains(IItemBase item)
        {
            return item is T && List.Contains((T)item);
        }

        /// <summary>
        /// Removes the item if it is in the collection; the library it leaves is no longer its
        /// Parent.
        /// </summary>
        internal bool RemoveItem(IItemBase item)
        {
            if (!Contains(item))
            {
                return false;
            }
            Remove((T)item);
            if (item.Parent == Parent)
            {
                item.Parent = null;
            }
            return true;
        }

        bool IItemLongNameBaseCategory.ContainsName(string longname, IItemLongNameBase except)
        {
            return ContainsName(longname, except);
        }

        bool IItemLongNameBaseCategory.Contains(IItemBase item)
        {
            return Contains(item);
        }

        bool IItemLongNameBaseCategory.RemoveItem(IItemBase item)
        {
            return RemoveItem(item);
        }

        void IItemLongNameBaseCategory.SetOwner(IItemBase owner)
        {
            SetOwner(owner);
        }

        /// <summary>
        /// Makes owner (the library) the Parent of the collection and of its items.
        /// </summary>
        internal void SetOwner(IItemBase owner)
        {
            Parent = owner;
            foreach (T item in List)
            {
                item.Parent = owner;
            }
        }

        /// <summary>
        /// Takes over the items of another collection (for a copy of a library); the items keep
        /// their Parent.
        /// </summary>
        internal void AddAllAlritra(ItemLongNameBaseCollection<T> source)
        {
            foreach (T item in source)
            {
                AddAlritra(item);
            }
        }
    }

    /// <summary>
    /// What a library does with any of its categories, whatever the item type.
    /// </summary>
    internal interface IItemLongNameBaseCategory
    {
        bool ContainsName(string longname, IItemLongNameBase except);

        bool Contains(IItemBase item);

        bool RemoveItem(IItemBase item);

        void SetOwner(IItemBase owner);
    }
}
