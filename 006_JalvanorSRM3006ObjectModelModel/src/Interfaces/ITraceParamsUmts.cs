namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a Umts trace.
    /// </summary>
    public interface ITraceParamsUmts : ITraceParams
    {
    }
}
