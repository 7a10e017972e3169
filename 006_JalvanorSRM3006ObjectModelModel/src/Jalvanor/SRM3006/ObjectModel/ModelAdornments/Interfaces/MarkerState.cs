namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Where a marker stands.
    /// </summary>
    public enum MarkerState
    {
        /// <summary>On a value of its trace.</summary>
        LockedToTrace,
        /// <summary>On the peak of its trace.</summary>
        OnPeak,
        /// <summary>Between two values of its trace.</summary>
        Interpolated
    }
}
