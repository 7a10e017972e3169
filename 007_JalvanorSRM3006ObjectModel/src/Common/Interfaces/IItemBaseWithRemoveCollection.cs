namespace Jalvanor.SRM3006.ObjectModel.Common.Interfaces
{
    /// <summary>
    /// Collection whose items can be removed from outside. The ..Alritra variants remove without
    /// raising OnItemChanged; ClearAlritra raises it once after all items are gone.
    /// </summary>
    public interface IItemBaseWithRemoveCollection<T> : IItemBaseCollection<T>
    {
        void Remove(T item);

        void RemoveAlritra(T item);

        void RemoveAt(int index);

        void Clear();

        void ClearAlritra();
    }
}
