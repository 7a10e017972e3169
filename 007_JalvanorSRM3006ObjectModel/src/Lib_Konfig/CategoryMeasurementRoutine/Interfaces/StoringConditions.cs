namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces
{
    /// <summary>
    /// When a step of a measurement routine stores its result: after a number of runs, after a
    /// measuring time, or when the user decides.
    /// </summary>
    public enum StoringConditions
    {
        NoOfRuns,
        RunTime,
        UserDefined
    }
}
