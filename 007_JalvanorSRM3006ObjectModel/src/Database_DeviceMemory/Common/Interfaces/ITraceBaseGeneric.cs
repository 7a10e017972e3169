namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// A trace whose values carry a base value of type T.
    /// </summary>
    public interface ITraceBaseGeneric<T, TValue> : ITraceBase<TValue>
        where TValue : ITraceBaseValue, ITraceBaseValueGeneric<T>
    {
    }
}
