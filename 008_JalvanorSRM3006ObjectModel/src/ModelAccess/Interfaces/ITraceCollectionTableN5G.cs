namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The traces of a N5G dataset as a table, one row per trace index.
    /// </summary>
    public interface ITraceCollectionTableN5G : ITraceCollectionTable<ITraceCollectionRowN5G>
    {
    }
}
