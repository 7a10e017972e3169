namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.ActivityUnit.Interfaces
{
    /// <summary>
    /// Unit of a power level.
    /// </summary>
    public interface IActivityUnit
    {
    }
}
