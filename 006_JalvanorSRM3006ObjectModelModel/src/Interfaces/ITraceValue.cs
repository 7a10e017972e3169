namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a trace.
    /// </summary>
    public interface ITraceValue : ITraceValueBase<float>
    {
    }
}
