using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// A row of the spectrum peak table: a peak (position and level) with the values of all
    /// traces there, which the table fills in.
    /// </summary>
    public class TraceCollectionRowSpectrumPeaks : ITraceCollectionRowSpectrumPeaks
    {
        private readonly ItsEVAL_MEAS_POINT _peak;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aPeak">the peak</param>
        public TraceCollectionRowSpectrumPeaks(ItsEVAL_MEAS_POINT aPeak)
        {
            _peak = aPeak;
        }

        /// <summary>
        /// Index of the trace value at or before the peak
        /// </summary>
        public int ulXIndex
        {
            get { return _peak.ulXIndex; }
        }

        /// <summary>
        /// Position of the peak
        /// </summary>
        public double rdX
        {
            get { return _peak.rdX; }
        }

        /// <summary>
        /// Level of the peak
        /// </summary>
        public float rfY
        {
            get { return _peak.rfY; }
        }

        /// <summary>
        /// Value of the Act trace at the peak
        /// </summary>
        public float Act { get; set; }

        /// <summary>
        /// Value of the Max trace at the peak
        /// </summary>
        public float Max { get; set; }

        /// <summary>
        /// Value of the MxA trace at the peak
        /// </summary>
        public float MxA { get; set; }

        /// <summary>
        /// Value of the Avg trace at the peak
        /// </summary>
        public float Avg { get; set; }

        /// <summary>
        /// Value of the MnA trace at the peak
        /// </summary>
        public float MnA { get; set; }

        /// <summary>
        /// Value of the Min trace at the peak
        /// </summary>
        public float Min { get; set; }

        /// <summary>
        /// Value of the SpA trace at the peak
        /// </summary>
        public float SpA { get; set; }

        /// <summary>
        /// Value of the Std trace at the peak
        /// </summary>
        public float Std { get; set; }
    }
}
