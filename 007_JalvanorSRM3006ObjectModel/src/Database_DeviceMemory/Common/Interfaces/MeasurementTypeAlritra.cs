namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces
{
    /// <summary>
    /// Measurement mode of a device memory entry, as the device reports it.
    /// </summary>
    public enum MeasurementTypeAlritra
    {
        Spectrum,
        Safety,
        Umts,
        Scope,
        LevelRecorder,
        Lte,
        LteTDD,
        N5G,
        Mixed,
        Safety_Condensed,
        Direction,
        DirectionExternal,
        Unknown,
        /// <summary>
        /// Entry that holds no measurement mode of its own (a screenshot entry of the index).
        /// </summary>
        Alritra
    }
}
