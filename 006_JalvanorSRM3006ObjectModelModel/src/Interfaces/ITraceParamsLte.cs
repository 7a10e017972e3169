namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a Lte trace.
    /// </summary>
    public interface ITraceParamsLte : ITraceParams
    {
    }
}
