using System;
using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Common
{
    /// <summary>
    /// Base of every object model item: raises OnItemChanged and keeps its owner. Neither the
    /// listeners nor the owner are serialized, so a serialized copy stands on its own.
    /// </summary>
    [Serializable]
    public class ItemBase : IItemBase
    {
        [NonSerialized]
        private IItemBase _parent;

        [field: NonSerialized]
        public event ItemChangedEventHandler OnItemChanged;

        public IItemBase Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// Raises OnItemChanged with the given sender; args may be null.
        /// </summary>
        protected void NotifyItemChanged(object sender, ItemEventArgs args)
        {
            ItemChangedEventHandler handler = OnItemChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
    }
}
