using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// The values of all traces of a condensed safety evaluation for one group of services, as trace values.
    /// </summary>
    public class TraceCollectionRowBaseSafetyCon : TraceCollectionRowBase, ITraceCollectionRowBaseSafetyCon
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">traces of the dataset</param>
        /// <param name="aRowIndex">index of the row</param>
        public TraceCollectionRowBaseSafetyCon(ITraceCollectionSafetyCon aTraceCollection, int aRowIndex)
            : base(aTraceCollection, aRowIndex)
        {
        }

        /// <summary>
        /// Value returned for a trace the dataset does not hold
        /// </summary>
        protected override ITraceValue CreateNew()
        {
            return new TraceValueSafetyCon();
        }

        /// <summary>
        /// Value of the Act trace
        /// </summary>
        public new ITraceValueSafetyCon Act
        {
            get { return (ITraceValueSafetyCon)base.Act; }
        }

        /// <summary>
        /// Value of the Avg trace
        /// </summary>
        public new ITraceValueSafetyCon Avg
        {
            get { return (ITraceValueSafetyCon)base.Avg; }
        }

        /// <summary>
        /// Value of the Max trace
        /// </summary>
        public new ITraceValueSafetyCon Max
        {
            get { return (ITraceValueSafetyCon)base.Max; }
        }

        /// <summary>
        /// Value of the MaxPeak trace
        /// </summary>
        public new ITraceValueSafetyCon MaxPeak
        {
            get { return (ITraceValueSafetyCon)base.MaxPeak; }
        }

        /// <summary>
        /// Value of the MaxRMS trace
        /// </summary>
        public new ITraceValueSafetyCon MaxRMS
        {
            get { return (ITraceValueSafetyCon)base.MaxRMS; }
        }

        /// <summary>
        /// Value of the Min trace
        /// </summary>
        public new ITraceValueSafetyCon Min
        {
            get { return (ITraceValueSafetyCon)base.Min; }
        }

        /// <summary>
        /// Value of the MnA trace
        /// </summary>
        public new ITraceValueSafetyCon MnA
        {
            get { return (ITraceValueSafetyCon)base.MnA; }
        }

        /// <summary>
        /// Value of the MxA trace
        /// </summary>
        public new ITraceValueSafetyCon MxA
        {
            get { return (ITraceValueSafetyCon)base.MxA; }
        }

        /// <summary>
        /// Value of the Peak trace
        /// </summary>
        public new ITraceValueSafetyCon Peak
        {
            get { return (ITraceValueSafetyCon)base.Peak; }
        }

        /// <summary>
        /// Value of the RMS trace
        /// </summary>
        public new ITraceValueSafetyCon RMS
        {
            get { return (ITraceValueSafetyCon)base.RMS; }
        }

        /// <summary>
        /// Value of the SpA trace
        /// </summary>
        public new ITraceValueSafetyCon SpA
        {
            get { return (ITraceValueSafetyCon)base.SpA; }
        }

        /// <summary>
        /// Value of the Std trace
        /// </summary>
        public new ITraceValueSafetyCon Std
        {
            get { return (ITraceValueSafetyCon)base.Std; }
        }

        /// <summary>
        /// Value of a trace
        /// </summary>
        public new ITraceValueSafetyCon getValue(TraceTypes aTraceType)
        {
            return (ITraceValueSafetyCon)base.getValue(aTraceType);
        }
    }
}
