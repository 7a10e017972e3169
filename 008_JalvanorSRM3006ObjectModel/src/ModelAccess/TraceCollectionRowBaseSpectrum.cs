using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// The values of all traces of a spectrum dataset at one frequency, as trace values.
    /// </summary>
    public class TraceCollectionRowBaseSpectrum : TraceCollectionRowBase, ITraceCollectionRowBaseSpectrum
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">traces of the dataset</param>
        /// <param name="aRowIndex">index of the row</param>
        public TraceCollectionRowBaseSpectrum(ITraceCollectionSpectrum aTraceCollection, int aRowIndex)
            : base(aTraceCollection, aRowIndex)
        {
        }

        /// <summary>
        /// Value returned for a trace the dataset does not hold
        /// </summary>
        protected override ITraceValue CreateNew()
        {
            return new TraceValueSpectrum();
        }

        /// <summary>
        /// Value of the Act trace
        /// </summary>
        public new ITraceValueSpectrum Act
        {
            get { return (ITraceValueSpectrum)base.Act; }
        }

        /// <summary>
        /// Value of the Avg trace
        /// </summary>
        public new ITraceValueSpectrum Avg
        {
            get { return (ITraceValueSpectrum)base.Avg; }
        }

        /// <summary>
        /// Value of the Max trace
        /// </summary>
        public new ITraceValueSpectrum Max
        {
            get { return (ITraceValueSpectrum)base.Max; }
        }

        /// <summary>
        /// Value of the MaxPeak trace
        /// </summary>
        public new ITraceValueSpectrum MaxPeak
        {
            get { return (ITraceValueSpectrum)base.MaxPeak; }
        }

        /// <summary>
        /// Value of the MaxRMS trace
        /// </summary>
        public new ITraceValueSpectrum MaxRMS
        {
            get { return (ITraceValueSpectrum)base.MaxRMS; }
        }

        /// <summary>
        /// Value of the Min trace
        /// </summary>
        public new ITraceValueSpectrum Min
        {
            get { return (ITraceValueSpectrum)base.Min; }
        }

        /// <summary>
        /// Value of the MnA trace
        /// </summary>
        public new ITraceValueSpectrum MnA
        {
            get { return (ITraceValueSpectrum)base.MnA; }
        }

        /// <summary>
        /// Value of the MxA trace
        /// </summary>
        public new ITraceValueSpectrum MxA
        {
            get { return (ITraceValueSpectrum)base.MxA; }
        }

        /// <summary>
        /// Value of the Peak trace
        /// </summary>
        public new ITraceValueSpectrum Peak
        {
            get { return (ITraceValueSpectrum)base.Peak; }
        }

        /// <summary>
        /// Value of the RMS trace
        /// </summary>
        public new ITraceValueSpectrum RMS
        {
            get { return (ITraceValueSpectrum)base.RMS; }
        }

        /// <summary>
        /// Value of the SpA trace
        /// </summary>
        public new ITraceValueSpectrum SpA
        {
            get { return (ITraceValueSpectrum)base.SpA; }
        }

        /// <summary>
        /// Value of the Std trace
        /// </summary>
        public new ITraceValueSpectrum Std
        {
            get { return (ITraceValueSpectrum)base.Std; }
        }

        /// <summary>
        /// Value of a trace
        /// </summary>
        public new ITraceValueSpectrum getValue(TraceTypes aTraceType)
        {
            return (ITraceValueSpectrum)base.getValue(aTraceType);
        }
    }
}
