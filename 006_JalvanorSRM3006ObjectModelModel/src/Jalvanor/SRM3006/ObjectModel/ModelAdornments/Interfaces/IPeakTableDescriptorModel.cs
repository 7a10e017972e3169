using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Settings of the peak table: trace, number of peaks and threshold.
    /// </summary>
    public interface IPeakTableDescriptorModel
    {
        /// <summary>
        /// Traces the peak table can use
        /// </summary>
        IList<TraceTypes> TraceList { get; }

        /// <summary>
        /// Trace the peaks are searched in
        /// </summary>
        TraceTypes TraceType { get; }

        /// <summary>
        /// Number of peaks listed at most
        /// </summary>
        int MaxNumberOfPeaks { get; }

        /// <summary>
        /// Only peaks above the threshold are listed
        /// </summary>
        bool IsOnThreshold { get; }

        /// <summary>
        /// The threshold
        /// </summary>
        double PeakThreshold { get; }

        /// <summary>
        /// Sets all values
        /// </summary>
        void SetValues(IList<TraceTypes> aTraceList, TraceTypes aTraceType, int aMaxNumberOfPeaks, bool aIsOnThreshold, double aPeakThreshold);
    }
}
