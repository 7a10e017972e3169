namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.MeasurementMode.Interfaces
{
    /// <summary>
    /// Result of an evaluation function.
    /// </summary>
    public enum teRETURN_CODE
    {
        /// <summary>The function gave a result.</summary>
        ReturnOkay,
        /// <summary>The input was out of range.</summary>
        ReturnError
    }
}
