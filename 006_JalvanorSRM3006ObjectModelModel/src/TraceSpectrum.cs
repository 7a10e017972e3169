using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// A trace of a spectrum dataset: one level per frequency step.
    /// </summary>
    [Serializable]
    public class TraceSpectrum : TraceAsValues, ITraceSpectrum
    {
        #region constructors

        /// <summary>
        /// Constructor of an empty trace
        /// </summary>
        /// <param name="aTraceParamsSpectrum">parameters of the trace</param>
        public TraceSpectrum(ITraceParamsSpectrum aTraceParamsSpectrum)
            : base(aTraceParamsSpectrum)
        {
        }

        /// <summary>
        /// Constructor from a trace read from the device memory
        /// </summary>
        /// <param name="aTraceSpectrumAlritra">trace read from the device memory</param>
        public TraceSpectrum(ITraceSpectrumAlritra aTraceSpectrumAlritra)
            : base(new TraceParamsSpectrum(TraceTypeConvert.GetTraceTypes(aTraceSpectrumAlritra.Tracetype), aTraceSpectrumAlritra.Overdriven),
                   aTraceSpectrumAlritra.TraceValues.Count)
        {
            foreach (ITraceSpectrumValueAlritra traceValueAlritra in aTraceSpectrumAlritra.TraceValues)
            {
                Add(new TraceValueSpectrum(traceValueAlritra.TraceBaseValue));
            }
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Parameters of the trace
        /// </summary>
        public ITraceParamsSpectrum TraceParamsSpectrum
        {
            get { return (ITraceParamsSpectrum)_traceParams; }
        }

        #endregion properties
    }
}
