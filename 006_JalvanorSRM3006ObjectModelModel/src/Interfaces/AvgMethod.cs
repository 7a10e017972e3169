namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Averaging method: over a number of runs or over a time.
    /// </summary>
    public enum AvgMethod
    {
        Number,
        Time
    }
}
