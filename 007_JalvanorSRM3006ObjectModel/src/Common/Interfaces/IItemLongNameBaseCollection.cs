namespace Jalvanor.SRM3006.ObjectModel.Common.Interfaces
{
    /// <summary>
    /// Collection of the items of one library category (antennas, cables, standards, ...); long
    /// names are unique within it. An added item gets the collection's owner (the library) as its
    /// Parent.
    /// </summary>
    public interface IItemLongNameBaseCollection<T> : IItemBaseCollection<T>
    {
        bool TryAdd(T item);
    }
}
