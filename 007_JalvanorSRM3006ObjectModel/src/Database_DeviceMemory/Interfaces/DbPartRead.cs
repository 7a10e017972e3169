namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Interfaces
{
    /// <summary>
    /// Handler of the events that report a read part of a device memory.
    /// </summary>
    public delegate void DbPartRead(object sender, DbReadingEventArgs args);
}
