namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Trigger mode of a scope measurement.
    /// </summary>
    public enum TriggerMode
    {
        NONE,
        FREE_RUN,
        SINGLE,
        MULTI,
        TIME,
        USER
    }
}
