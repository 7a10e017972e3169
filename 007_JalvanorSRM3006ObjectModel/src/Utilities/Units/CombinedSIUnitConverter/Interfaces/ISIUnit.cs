namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.CombinedSIUnitConverter.Interfaces
{
    /// <summary>
    /// Unit that takes SI prefixes (hertz); ToString gives its symbol.
    /// </summary>
    public interface ISIUnit
    {
    }
}
