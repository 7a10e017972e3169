using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Common.Interfaces
{
    /// <summary>
    /// Ordered collection of items; OnItemChanged is raised when an item is added, removed or
    /// changed, with the added or changed item in the event arguments.
    /// </summary>
    public interface IItemBaseCollection<T> : IItemBase, ITryParsePattern, IEnumerable<T>
    {
        int Count { get; }

        T this[int index] { get; }
    }
}
