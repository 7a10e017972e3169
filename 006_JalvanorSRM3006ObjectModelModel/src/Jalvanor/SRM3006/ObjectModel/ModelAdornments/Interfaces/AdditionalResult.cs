namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Additional result of a dataset.
    /// </summary>
    public enum AdditionalResult
    {
        /// <summary>No additional result.</summary>
        Off,
        /// <summary>Distribution (statistics) of the levels.</summary>
        Distribution,
        /// <summary>Ratio of each UMTS code to the total.</summary>
        UmtsRatio,
        /// <summary>Duty cycle of the signal.</summary>
        DutyCycle
    }
}
