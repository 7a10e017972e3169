namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters common to all traces of an LTE measurement.
    /// </summary>
    public interface ITraceCollectionParamsLte : ITraceCollectionParams
    {
    }
}
