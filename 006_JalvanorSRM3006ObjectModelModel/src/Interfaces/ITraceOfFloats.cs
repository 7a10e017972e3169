namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// A trace of float values as read from the device (its raw trace T of values U).
    /// </summary>
    public interface ITraceOfFloats<Y, T, U>
    {
    }
}
