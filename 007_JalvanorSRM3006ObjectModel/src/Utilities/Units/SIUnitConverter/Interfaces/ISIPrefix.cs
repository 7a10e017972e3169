namespace Jalvanor.SRM3006.ObjectModel.Utilities.Units.SIUnitConverter.Interfaces
{
    /// <summary>
    /// SI prefix; Factor is its power of ten (kilo: 1e3). ToString gives its symbol.
    /// </summary>
    public interface ISIPrefix
    {
        double Factor { get; }
    }
}
