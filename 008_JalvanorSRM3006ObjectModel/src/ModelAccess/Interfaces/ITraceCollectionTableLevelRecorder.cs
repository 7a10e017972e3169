namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The traces of a LevelRecorder dataset as a table, one row per trace index.
    /// </summary>
    public interface ITraceCollectionTableLevelRecorder : ITraceCollectionTable<ITraceCollectionRowLevelRecorder>
    {
    }
}
