namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Scope.Interfaces
{
    /// <summary>
    /// Trigger state of a scope measurement as the device reports it.
    /// </summary>
    public enum TriggerStateAlritra
    {
        ARMED,
        NO,
        STOPPED,
        TRIGGERED,
        WAIT_ARMING,
        WAIT_HOLDOFF,
        WAIT_NEXT_TRIGGER
    }
}
