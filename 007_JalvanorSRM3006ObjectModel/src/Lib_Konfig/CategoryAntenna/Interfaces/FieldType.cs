namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryAntenna.Interfaces
{
    /// <summary>
    /// What an antenna's calibration values describe: an electric field antenna, or a TE400
    /// shutdown probe whose values are transfer impedances.
    /// </summary>
    public enum FieldType
    {
        ElectricAntennaFactor,
        TE400_Shutdown
    }
}
