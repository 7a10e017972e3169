using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// An additional result of a dataset, on or off, and the trace it is taken from.
    /// </summary>
    public interface IAdditionalResultSetModel
    {
        /// <summary>
        /// Kind of the additional result
        /// </summary>
        AdditionalResult AdditionalResult { get; }

        /// <summary>
        /// The additional result is shown
        /// </summary>
        bool IsOn { get; }

        /// <summary>
        /// Trace the result is taken from
        /// </summary>
        TraceTypes TraceType { get; set; }

        /// <summary>
        /// The distribution is shown (on and of kind Distribution)
        /// </summary>
        bool DistributionOn { get; }

        /// <summary>
        /// The UMTS ratio is shown (on and of kind UmtsRatio)
        /// </summary>
        bool UmtsRatio { get; }
    }
}
