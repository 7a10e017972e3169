namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// A trace value whose base value is of type T (the level of the value).
    /// </summary>
    public interface ITraceBaseValueGeneric<T>
    {
        T TraceBaseValue { get; }
    }
}
