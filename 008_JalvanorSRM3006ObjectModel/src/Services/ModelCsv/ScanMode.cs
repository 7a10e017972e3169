namespace Jalvanor.SRM3006.ObjectModel.Interfaces
{
    /// <summary>
    /// Scan mode of a measurement (CSV field ScanMode)
    /// </summary>
    public enum ScanMode
    {
        Continuous,
        Discrete
    }
}
