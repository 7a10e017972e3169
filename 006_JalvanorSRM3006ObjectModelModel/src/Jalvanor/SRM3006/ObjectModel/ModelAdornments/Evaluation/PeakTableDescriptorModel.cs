using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    /// <summary>
    /// Settings of the peak table: the traces it can use, the trace searched, the number of peaks
    /// and the threshold.
    /// </summary>
    [Serializable]
    public class PeakTableDescriptorModel : IPeakTableDescriptorModel
    {
        private IList<TraceTypes> _traceList;
        private TraceTypes _traceType;
        private int _maxNumberOfPeaks;
        private bool _isOnThreshold;
        private double _peakThreshold;

        /// <summary>
        /// Constructor
        /// </summary>
        public PeakTableDescriptorModel(IList<TraceTypes> aTraceList, TraceTypes aTraceType, int aMaxNumberOfPeaks, bool aIsOnThreshold,
            double aPeakThreshold)
        {
            SetValues(aTraceList, aTraceType, aMaxNumberOfPeaks, aIsOnThreshold, aPeakThreshold);
        }

        /// <summary>
        /// Traces the peak table can use
        /// </summary>
        public IList<TraceTypes> TraceList
        {
            get { return _traceList; }
        }

        /// <summary>
        /// Trace the peaks are searched in
        /// </summary>
        public TraceTypes TraceType
        {
            get { return _traceType; }
        }

        /// <summary>
        /// Number of peaks listed at most
        /// </summary>
        public int MaxNumberOfPeaks
        {
            get { return _maxNumberOfPeaks; }
        }

        /// <summary>
        /// Only peaks above the threshold are listed
        /// </summary>
        public bool IsOnThreshold
        {
            get { return _isOnThreshold; }
        }

        /// <summary>
        /// The threshold
        /// </summary>
        public double PeakThreshold
        {
            get { return _peakThreshold; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(IList<TraceTypes> aTraceList, TraceTypes aTraceType, int aMaxNumberOfPeaks, bool aIsOnThreshold,
            double aPeakThreshold)
        {
            _traceList = aTraceList;
            _traceType = aTraceType;
            _maxNumberOfPeaks = aMaxNumberOfPeaks;
            _isOnThreshold = aIsOnThreshold;
            _peakThreshold = aPeakThreshold;
        }
    }
}
