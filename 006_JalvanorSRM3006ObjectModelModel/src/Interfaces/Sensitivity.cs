namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Receiver sensitivity of a 5G NR measurement.
    /// </summary>
    public enum Sensitivity
    {
        High,
        Normal,
        Low
    }
}
