using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// The values of all traces of a scope dataset at one point in time, as trace values, with the overdrive flag.
    /// </summary>
    public class TraceCollectionRowBaseScope : TraceCollectionRowBase, ITraceCollectionRowBaseScope
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">traces of the dataset</param>
        /// <param name="aRowIndex">index of the row</param>
        public TraceCollectionRowBaseScope(ITraceCollectionScope aTraceCollection, int aRowIndex)
            : base(aTraceCollection, aRowIndex)
        {
        }

        /// <summary>
        /// Value returned for a trace the dataset does not hold
        /// </summary>
        protected override ITraceValue CreateNew()
        {
            return new TraceValueScope();
        }

        /// <summary>
        /// Value of the Act trace
        /// </summary>
        public new ITraceValueScope Act
        {
            get { return (ITraceValueScope)base.Act; }
        }

        /// <summary>
        /// Value of the Avg trace
        /// </summary>
        public new ITraceValueScope Avg
        {
            get { return (ITraceValueScope)base.Avg; }
        }

        /// <summary>
        /// Value of the Max trace
        /// </summary>
        public new ITraceValueScope Max
        {
            get { return (ITraceValueScope)base.Max; }
        }

        /// <summary>
        /// Value of the MaxPeak trace
        /// </summary>
        public new ITraceValueScope MaxPeak
        {
            get { return (ITraceValueScope)base.MaxPeak; }
        }

        /// <summary>
        /// Value of the MaxRMS trace
        /// </summary>
        public new ITraceValueScope MaxRMS
        {
            get { return (ITraceValueScope)base.MaxRMS; }
        }

        /// <summary>
        /// Value of the Min trace
        /// </summary>
        public new ITraceValueScope Min
        {
            get { return (ITraceValueScope)base.Min; }
        }

        /// <summary>
        /// Value of the MnA trace
        /// </summary>
        public new ITraceValueScope MnA
        {
            get { return (ITraceValueScope)base.MnA; }
        }

        /// <summary>
        /// Value of the MxA trace
        /// </summary>
        public new ITraceValueScope MxA
        {
            get { return (ITraceValueScope)base.MxA; }
        }

        /// <summary>
        /// Value of the Peak trace
        /// </summary>
        public new ITraceValueScope Peak
        {
            get { return (ITraceValueScope)base.Peak; }
        }

        /// <summary>
        /// Value of the RMS trace
        /// </summary>
        public new ITraceValueScope RMS
        {
            get { return (ITraceValueScope)base.RMS; }
        }

        /// <summary>
        /// Value of the SpA trace
        /// </summary>
        public new ITraceValueScope SpA
        {
            get { return (ITraceValueScope)base.SpA; }
        }

        /// <summary>
        /// Value of the Std trace
        /// </summary>
        public new ITraceValueScope Std
        {
            get { return (ITraceValueScope)base.Std; }
        }

        /// <summary>
        /// Value of a trace
        /// </summary>
        public new ITraceValueScope getValue(TraceTypes aTraceType)
        {
            return (ITraceValueScope)base.getValue(aTraceType);
        }

        /// <summary>
        /// Value of the I trace
        /// </summary>
        public ITraceValueScope I
        {
            get { return _traceCollection.IsTraceAvailable(TraceTypes.I) ? (ITraceValueScope)_traceCollection.GetTrace(TraceTypes.I)[_rowIndex] : (ITraceValueScope)CreateNew(); }
        }

        /// <summary>
        /// Value of the Q trace
        /// </summary>
        public ITraceValueScope Q
        {
            get { return _traceCollection.IsTraceAvailable(TraceTypes.Q) ? (ITraceValueScope)_traceCollection.GetTrace(TraceTypes.Q)[_rowIndex] : (ITraceValueScope)CreateNew(); }
        }

        /// <summary>
        /// The device was overdriven at this point in time
        /// </summary>
        public bool Overdriven
        {
            get
            {
                IList<bool> overdrivenTraceValues = ((ITraceCollectionScope)_traceCollection).OverdrivenTraceValues;
                return overdrivenTraceValues != null && _rowIndex < overdrivenTraceValues.Count && overdrivenTraceValues[_rowIndex];
            }
        }
    }
}
