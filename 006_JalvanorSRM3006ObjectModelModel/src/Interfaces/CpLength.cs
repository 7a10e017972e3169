namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Cyclic prefix length of an LTE measurement.
    /// </summary>
    public enum CpLength
    {
        NORMAL,
        EXTENDED
    }
}
