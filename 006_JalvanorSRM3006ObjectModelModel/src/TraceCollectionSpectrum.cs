using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The traces of a spectrum dataset.
    /// </summary>
    [Serializable]
    public class TraceCollectionSpectrum : TraceCollection<ITraceSpectrumAlritra, ITraceSpectrumValueAlritra>, ITraceCollectionSpectrum
    {
        #region constructors

        /// <summary>
        /// Constructor of an empty collection
        /// </summary>
        /// <param name="aTraceCollectionParamsSpectrum">parameters common to all traces</param>
        public TraceCollectionSpectrum(ITraceCollectionParamsSpectrum aTraceCollectionParamsSpectrum)
            : base(aTraceCollectionParamsSpectrum)
        {
        }

        /// <summary>
        /// Constructor from the traces read from the device memory, in the order of the trace types.
        /// </summary>
        /// <param name="aTraceCollectionSpectrumAlritra">traces read from the device memory</param>
        public TraceCollectionSpectrum(ITraceCollectionSpectrumAlritra aTraceCollectionSpectrumAlritra)
            : base(new TraceCollectionParamsSpectrum(aTraceCollectionSpectrumAlritra.DeltaFrequency,
                                                     aTraceCollectionSpectrumAlritra.NumberSpatialAverages,
                                                     aTraceCollectionSpectrumAlritra.AverageProgress,
                                                     aTraceCollectionSpectrumAlritra.SweepCounter,
                                                     aTraceCollectionSpectrumAlritra.SweepTime))
        {
            foreach (TraceTypes traceType in Enum.GetValues(typeof(TraceTypes)))
            {
                if (IsTraceAvailable(traceType, aTraceCollectionSpectrumAlritra))
                {
                    Add(new TraceSpectrum(aTraceCollectionSpectrumAlritra.GetTrace(traceType.GetTraceTypeAlritra())));
                }
            }
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Parameters common to all traces
        /// </summary>
        public ITraceCollectionParamsSpectrum TraceCollectionParamsSpectrum
        {
            get { return (ITraceCollectionParamsSpectrum)_traceCollectionParams; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// The trace of a trace type, null if the collection holds none
        /// </summary>
        public new ITraceSpectrum GetTrace(TraceTypes aTraceType)
        {
            return (ITraceSpectrum)base.GetTrace(aTraceType);
        }

        #endregion functions
    }
}
