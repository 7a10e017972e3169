namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// Cell synchronisation of an LTE measurement.
    /// </summary>
    public enum CellSync
    {
        SYNC,
        NO_SYNC
    }
}
