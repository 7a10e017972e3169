/*
 * Adds removal to the item collection: single items, everything back to front, and a RemoveAlritra
 * pass over all items that ends with one cleared and one changed notification.
 */
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

using System;
using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    [Serializable]
    public class ItemBaseWithRemoveCollection<T> : ItemBaseCollection<T>, IItemBaseWithRemoveCollection<T>
        where T : IItemBase
    {
        public virtual void Remove(T item)
        {
            base.Remove(item);
        }

        public void Clear()
        {
            // Walking down from the last index keeps the lower indexes valid as each Remove
            // shrinks the collection; with Count 3 it removes 2, then 1, then 0.
            for (int i = Count - 1; i >= 0; i--)
            {
                Remove(this[i]);
            }
        }

        /// <summary>
        /// Löscht die Alritra, ohne sie/das Modell anschließend neu zu berechnen
        /// </summary>
        public void ClearAlritra()
        {
            // Copies the items first, so the removals do not alter the sequence being enumerated.
            List<T> list = new List<T>();
            foreach (var el in this)
            {
                list.Add(el);
            }

            foreach (var el in list)
            {
                RemoveAlritra(el);
            }

            NotifyItemCollectionCleared(this);

            NotifyItemChanged(this, null);
        }

        public virtual void RemoveAlritra(T item)
        {
            base.RemoveAlritra(item);
        }

        public virtual void RemoveAt(int index)
        {
            // Acts on List directly, not through the virtual Remove.
            List.RemoveAt(index);
        }
    }
}
