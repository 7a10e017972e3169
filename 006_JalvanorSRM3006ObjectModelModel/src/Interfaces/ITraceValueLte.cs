namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// One value of a Lte trace.
    /// </summary>
    public interface ITraceValueLte : ITraceValue
    {
    }
}
