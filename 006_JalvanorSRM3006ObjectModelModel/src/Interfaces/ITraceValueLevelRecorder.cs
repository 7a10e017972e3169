namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a level recorder trace, with its noise flag.
    /// </summary>
    public interface ITraceValueLevelRecorder : ITraceValueWithNf
    {
    }
}
