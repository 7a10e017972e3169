namespace Jalvanor.SRM3006.ObjectModel.Common.Interfaces
{
    /// <summary>
    /// Raised by an item (or a collection of items) after its content has changed.
    /// </summary>
    public delegate void ItemChangedEventHandler(object obj, ItemEventArgs args);

    /// <summary>
    /// Base of every object model item: it reports its changes and knows the item that owns it
    /// (for a library item, the library it belongs to).
    /// </summary>
    public interface IItemBase
    {
        event ItemChangedEventHandler OnItemChanged;

        IItemBase Parent { get; set; }
    }
}
