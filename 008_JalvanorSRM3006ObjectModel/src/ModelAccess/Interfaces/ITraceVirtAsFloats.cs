using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The values of a trace as plain numbers, enumerable in index order.
    /// </summary>
    public interface ITraceVirtAsFloats : IEnumerable<float>
    {
        /// <summary>
        /// The value at an index
        /// </summary>
        float this[int aIndex] { get; }

        /// <summary>
        /// Number of values
        /// </summary>
        int Count { get; }
    }
}
