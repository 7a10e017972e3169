namespace Jalvanor.SRM3006.ObjectModel.Lib_Konfig.CategoryMeasurementRoutine.Interfaces
{
    /// <summary>
    /// Whether a measurement routine goes on to the next setup by itself when a step's storing
    /// condition is met.
    /// </summary>
    public enum AutoNextSteps
    {
        Off,
        On
    }
}
