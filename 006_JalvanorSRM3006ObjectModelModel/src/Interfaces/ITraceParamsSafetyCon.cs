namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a SafetyCon trace.
    /// </summary>
    public interface ITraceParamsSafetyCon : ITraceParams
    {
    }
}
