namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Parameters of a LevelRecorder trace.
    /// </summary>
    public interface ITraceParamsLevelRecorder : ITraceParams
    {
    }
}
