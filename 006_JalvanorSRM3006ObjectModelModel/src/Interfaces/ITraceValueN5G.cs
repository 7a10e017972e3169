namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a N5G trace.
    /// </summary>
    public interface ITraceValueN5G : ITraceValue
    {
    }
}
