namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters common to all traces of a UMTS measurement.
    /// </summary>
    public interface ITraceCollectionParamsUmts : ITraceCollectionParams
    {
    }
}
