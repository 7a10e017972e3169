namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a N5G trace.
    /// </summary>
    public interface ITraceParamsN5G : ITraceParams
    {
    }
}
