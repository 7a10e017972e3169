namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Trigger state of a scope measurement at storing time.
    /// </summary>
    public enum TriggerState
    {
        NO,
        ARMED,
        WAIT_ARMING,
        WAIT_HOLDOFF,
        WAIT_NEXT_TRIGGER,
        TRIGGERED,
        STOPPED
    }
}
