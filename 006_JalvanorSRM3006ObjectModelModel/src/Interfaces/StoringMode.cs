namespace Jalvanor.SRM3006.ObjectModel.Model.Interfaces
{
    /// <summary>
    /// How the device stored a measurement (the device's storing modes).
    /// </summary>
    public enum StoringMode
    {
        MAN,
        AUTO_SAVE,
        COND_ALL,
        COND_FIRST,
        MEAS_ROUTINE,
        MR_NUM,
        MR_TIME,
        MR_USER,
        TIME,
        LOCALIZATION,
        Unknown
    }
}
