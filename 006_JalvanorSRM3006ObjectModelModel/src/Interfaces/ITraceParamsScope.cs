namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a Scope trace.
    /// </summary>
    public interface ITraceParamsScope : ITraceParams
    {
    }
}
