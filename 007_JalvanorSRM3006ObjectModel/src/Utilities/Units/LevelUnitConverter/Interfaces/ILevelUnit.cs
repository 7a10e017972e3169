namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.LevelUnitConverter.Interfaces
{
    /// <summary>
    /// Unit of a field level (limit values of standards); ToString gives its text.
    /// </summary>
    public interface ILevelUnit
    {
    }
}
