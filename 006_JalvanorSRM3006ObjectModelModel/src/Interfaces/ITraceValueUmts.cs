namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a Umts trace.
    /// </summary>
    public interface ITraceValueUmts : ITraceValue
    {
    }
}
