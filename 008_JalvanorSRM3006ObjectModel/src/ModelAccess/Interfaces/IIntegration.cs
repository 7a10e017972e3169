using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Integration of a trace of the shown dataset over a frequency range.
    /// </summary>
    public interface IIntegration
    {
        /// <summary>
        /// The integration is shown
        /// </summary>
        bool IsOn { get; }

        /// <summary>
        /// Trace integrated
        /// </summary>
        TraceTypes TraceType { get; }

        /// <summary>
        /// Lower end of the range
        /// </summary>
        double FintMin { get; }

        /// <summary>
        /// Upper end of the range
        /// </summary>
        double FintMax { get; }

        /// <summary>
        /// Sets all values
        /// </summary>
        void SetValues(bool aIsOn, TraceTypes aTraceType, double aFintMin, double aFintMax);
    }
}
