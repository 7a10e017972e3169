namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters common to all traces of a 5G NR measurement.
    /// </summary>
    public interface ITraceCollectionParamsN5G : ITraceCollectionParams
    {
    }
}
