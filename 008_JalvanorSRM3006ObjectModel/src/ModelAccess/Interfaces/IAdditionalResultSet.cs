using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// The additional result of the shown dataset.
    /// </summary>
    public interface IAdditionalResultSet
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
        TraceTypes TraceType { get; }

        /// <summary>
        /// The distribution is shown
        /// </summary>
        bool DistributionOn { get; }

        /// <summary>
        /// The UMTS ratio is shown
        /// </summary>
        bool UmtsRatio { get; }

        /// <summary>
        /// Takes over kind, state and trace
        /// </summary>
        void SetValues(IAdditionalResultSetModel aAdditionalResultSetModel);
    }
}
