namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The traces of a Scope dataset as a table, one row per trace index.
    /// </summary>
    public interface ITraceCollectionTableScope : ITraceCollectionTable<ITraceCollectionRowScope>
    {
    }
}
