namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a Safety trace.
    /// </summary>
    public interface ITraceParamsSafety : ITraceParams
    {
    }
}
