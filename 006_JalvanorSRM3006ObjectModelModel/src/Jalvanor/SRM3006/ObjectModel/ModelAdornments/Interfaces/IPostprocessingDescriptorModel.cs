namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Post-processing of the levels: extrapolation by a factor.
    /// </summary>
    public interface IPostprocessingDescriptorModel
    {
        /// <summary>
        /// The levels are extrapolated
        /// </summary>
        bool IsOnExptrapolation { get; }

        /// <summary>
        /// The extrapolation factor
        /// </summary>
        float ExtrapolationFactor { get; }

        /// <summary>
        /// Factor applied to the levels: the extrapolation factor when extrapolation is on, else 1
        /// </summary>
        float ExtrapolationFactorPostprocessing { get; }

        /// <summary>
        /// Sets all values
        /// </summary>
        void SetValues(bool aIsOnExptrapolation, float aExtrapolationFactor);
    }
}
