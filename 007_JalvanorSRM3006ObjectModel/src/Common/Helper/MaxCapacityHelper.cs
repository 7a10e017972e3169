using System.Collections.Generic;

namespace Jalvanor.SRM3006.ObjectModel.Common.Helper
{
    /// <summary>
    /// Used to trim a list's spare capacity or grow it ahead of time.
    /// </summary>
    internal static class MaxCapacityHelper
    {
        /// <summary>
        /// Sets the maximum capacity for any list
        /// </summary>
        /// <remarks>capacity defines the maxnumber of elements. if number  
        /// of elements exceed the capacity, the capacity is set to the elements count</remarks>
        /// <typeparam name="T">any type</typeparam>
        /// <param name="list">the list which capacity shall be set</param>
        /// <param name="capacity">the maximum capacity; if smaller than 0 the function ends </param>
        internal static void SetMaxCapacity<T>(List<T> list, int capacity)
        {
            // A null list or a negative capacity makes this return without changing anything.
            if (list == null)
            {
                return;
            }
            if (capacity < 0)
            {
                return;
            }
            // Capacity cannot be set below Count without an ArgumentOutOfRangeException, so it is
            // held at Count. For example, with 5 items and a capacity of 3 the capacity becomes 5.
            if (list.Count > capacity)
            {
                list.Capacity = list.Count;
            }
            else
            {
                list.Capacity = capacity;
            }
        }
    }
}
