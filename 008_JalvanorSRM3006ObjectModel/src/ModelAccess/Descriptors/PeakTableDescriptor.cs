using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Descriptors
{
    /// <summary>
    /// Settings of the peak table of the shown dataset; a change is told by Changed with
    /// "PeakTableDescriptor".
    /// </summary>
    public class PeakTableDescriptor : IPeakTableDescriptorModel
    {
        private readonly IPeakTableDescriptorModel _peakTableDescriptorModel;

        /// <summary>
        /// Raised when a setting changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aPeakTableDescriptorModel">peak table model of the dataset</param>
        public PeakTableDescriptor(IPeakTableDescriptorModel aPeakTableDescriptorModel)
        {
            _peakTableDescriptorModel = aPeakTableDescriptorModel;
        }

        /// <summary>
        /// Traces the peak table can use
        /// </summary>
        public IList<TraceTypes> TraceList
        {
            get { return _peakTableDescriptorModel.TraceList; }
        }

        /// <summary>
        /// Trace the peaks are searched in
        /// </summary>
        public TraceTypes TraceType
        {
            get { return _peakTableDescriptorModel.TraceType; }
        }

        /// <summary>
        /// Number of peaks listed at most
        /// </summary>
        public int MaxNumberOfPeaks
        {
            get { return _peakTableDescriptorModel.MaxNumberOfPeaks; }
        }

        /// <summary>
        /// Only peaks above the threshold are listed
        /// </summary>
        public bool IsOnThreshold
        {
            get { return _peakTableDescriptorModel.IsOnThreshold; }
        }

        /// <summary>
        /// The threshold
        /// </summary>
        public double PeakThreshold
        {
            get { return _peakTableDescriptorModel.PeakThreshold; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(IList<TraceTypes> aTraceList, TraceTypes aTraceType, int aMaxNumberOfPeaks, bool aIsOnThreshold, double aPeakThreshold)
        {
            _peakTableDescriptorModel.SetValues(aTraceList, aTraceType, aMaxNumberOfPeaks, aIsOnThreshold, aPeakThreshold);
            Changed?.Invoke("PeakTableDescriptor");
        }
    }
}
