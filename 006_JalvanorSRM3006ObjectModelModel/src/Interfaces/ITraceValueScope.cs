namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a Scope trace.
    /// </summary>
    public interface ITraceValueScope : ITraceValue
    {
    }
}
