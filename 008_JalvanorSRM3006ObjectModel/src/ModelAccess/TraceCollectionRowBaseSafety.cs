using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// The values of all traces of a safety evaluation for one service, as trace values, with the service.
    /// </summary>
    public class TraceCollectionRowBaseSafety : TraceCollectionRowBase, ITraceCollectionRowBaseSafety
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">traces of the dataset</param>
        /// <param name="aRowIndex">index of the row</param>
        public TraceCollectionRowBaseSafety(ITraceCollectionSafety aTraceCollection, int aRowIndex)
            : base(aTraceCollection, aRowIndex)
        {
        }

        /// <summary>
        /// Value returned for a trace the dataset does not hold
        /// </summary>
        protected override ITraceValue CreateNew()
        {
            return new TraceValueSafety();
        }

        /// <summary>
        /// Value of the Act trace
        /// </summary>
        public new ITraceValueSafety Act
        {
            get { return (ITraceValueSafety)base.Act; }
        }

        /// <summary>
        /// Value of the Avg trace
        /// </summary>
        public new ITraceValueSafety Avg
        {
            get { return (ITraceValueSafety)base.Avg; }
        }

        /// <summary>
        /// Value of the Max trace
        /// </summary>
        public new ITraceValueSafety Max
        {
            get { return (ITraceValueSafety)base.Max; }
        }

        /// <summary>
        /// Value of the MaxPeak trace
        /// </summary>
        public new ITraceValueSafety MaxPeak
        {
            get { return (ITraceValueSafety)base.MaxPeak; }
        }

        /// <summary>
        /// Value of the MaxRMS trace
        /// </summary>
        public new ITraceValueSafety MaxRMS
        {
            get { return (ITraceValueSafety)base.MaxRMS; }
        }

        /// <summary>
        /// Value of the Min trace
        /// </summary>
        public new ITraceValueSafety Min
        {
            get { return (ITraceValueSafety)base.Min; }
        }

        /// <summary>
        /// Value of the MnA trace
        /// </summary>
        public new ITraceValueSafety MnA
        {
            get { return (ITraceValueSafety)base.MnA; }
        }

        /// <summary>
        /// Value of the MxA trace
        /// </summary>
        public new ITraceValueSafety MxA
        {
            get { return (ITraceValueSafety)base.MxA; }
        }

        /// <summary>
        /// Value of the Peak trace
        /// </summary>
        public new ITraceValueSafety Peak
        {
            get { return (ITraceValueSafety)base.Peak; }
        }

        /// <summary>
        /// Value of the RMS trace
        /// </summary>
        public new ITraceValueSafety RMS
        {
            get { return (ITraceValueSafety)base.RMS; }
        }

        /// <summary>
        /// Value of the SpA trace
        /// </summary>
        public new ITraceValueSafety SpA
        {
            get { return (ITraceValueSafety)base.SpA; }
        }

        /// <summary>
        /// Value of the Std trace
        /// </summary>
        public new ITraceValueSafety Std
        {
            get { return (ITraceValueSafety)base.Std; }
        }

        /// <summary>
        /// Value of a trace
        /// </summary>
        public new ITraceValueSafety getValue(TraceTypes aTraceType)
        {
            return (ITraceValueSafety)base.getValue(aTraceType);
        }

        /// <summary>
        /// The service of the row
        /// </summary>
        public IServiceInfo Service
        {
            get { return ((ITraceCollectionSafety)_traceCollection).ServiceInfoList[_rowIndex]; }
        }
    }
}
