namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Lets a reader size a list before it is filled with a known number of elements.
    /// </summary>
    public interface IMaxCapacity
    {
        /// <summary>
        /// Sets the capacity of the list; a negative capacity leaves it unchanged.
        /// </summary>
        void SetMaxCapacity(int capacity);
    }
}
