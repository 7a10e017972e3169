namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.TimeConverter.Interfaces
{
    /// <summary>
    /// SI time unit.
    /// </summary>
    public interface ISITimeUnit
    {
    }
}
