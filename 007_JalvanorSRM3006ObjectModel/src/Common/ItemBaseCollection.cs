using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Ordered item collection. It listens to its items and passes their changes on as its own
    /// OnItemChanged; adding raises OnItemChanged with the new item, removing with the collection.
    /// The ..Alritra methods change the list without raising OnItemChanged.
    /// </summary>
    [Serializable]
    public class ItemBaseCollection<T> : ItemTryParseBase, IItemBaseCollection<T>
        where T : IItemBase
    {
        private readonly List<T> _list = new List<T>();

        [field: NonSerialized]
        public event EventHandler OnItemCollectionCleared;

        protected List<T> List
        {
            get { return _list; }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public T this[int index]
        {
            get { return _list[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected void Add(T item)
        {
            Insert(_list.Count, item);
        }

        protected void Insert(int index, T item)
        {
            _list.Insert(index, item);
            item.OnItemChanged += Item_OnItemChanged;
            NotifyItemChanged(this, new ItemEventArgs(item));
        }

        protected void AddAlritra(T item)
        {
            _list.Add(item);
            item.OnItemChanged += Item_OnItemChanged;
        }

        protected void Remove(T item)
        {
            RemoveAlritra(item);
            NotifyItemChanged(this, new ItemEventArgs(this));
        }

        protected void RemoveAlritra(T item)
        {
            if (_list.Remove(item))
            {
                item.OnItemChanged -= Item_OnItemChanged;
            }
        }

        protected void NotifyItemCollectionCleared(object sender)
        {
            EventHandler handler = OnItemCollectionCleared;
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The collection listens to its items again after it was read from a file, since
        /// listeners are not stored.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            foreach (T item in _list)
            {
                item.OnItemChanged += Item_OnItemChanged;
            }
        }

        private void Item_OnItemChanged(object obj, ItemEventArgs args)
        {
            NotifyItemChanged(obj, args);
        }
    }
}
