using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// A marker on a trace: on a value, on the peak or between two values.
    /// </summary>
    public interface ITraceMarkerModel : IMarkerModel
    {
        /// <summary>
        /// The value at the marker is below the noise level
        /// </summary>
        bool NoiseFlag { get; set; }

        /// <summary>
        /// Trace the marker is on
        /// </summary>
        TraceTypes Trace { get; set; }

        /// <summary>
        /// Where the marker stands
        /// </summary>
        MarkerState State { get; }

        /// <summary>
        /// Puts the marker on the peak found
        /// </summary>
        void SetAsPeak(IMarkerModel aMarker, TraceTypes aTraceType, bool aNoiseFlag = false);

        /// <summary>
        /// Puts the marker on a value of a trace
        /// </summary>
        void Set(IMarkerModel aMarker, TraceTypes aTraceType, bool aNoiseFlag = false);

        /// <summary>
        /// Puts the marker between two values
        /// </summary>
        void SetInterpolated(double aX, float aY, bool aNoiseFlag);
    }
}
