namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Trigger edge of a scope measurement.
    /// </summary>
    public enum TriggerEdge
    {
        NONE,
        POSITIV,
        NEGATIV
    }
}
