using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// Access to the traces of the shown dataset, for graph and table.
    /// </summary>
    /// <typeparam name="TTraceCollection">kind of the trace collection</typeparam>
    /// <typeparam name="TTraceCollectionTable">kind of its table</typeparam>
    public abstract class TraceCollectionAccess<TTraceCollection, TTraceCollectionTable> : ITraceCollectionAccess
        where TTraceCollection : ITraceCollection
    {
        #region fields

        /// <summary>
        /// The traces
        /// </summary>
        protected readonly TTraceCollection _traceCollection;

        private TTraceCollectionTable _traceCollectionTable;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceCollection">the traces</param>
        protected TraceCollectionAccess(TTraceCollection aTraceCollection)
        {
            _traceCollection = aTraceCollection;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// The traces
        /// </summary>
        public TTraceCollection TraceCollection
        {
            get { return _traceCollection; }
        }

        /// <summary>
        /// The traces
        /// </summary>
        ITraceCollection ITraceCollectionAccess.TraceCollection
        {
            get { return _traceCollection; }
        }

        /// <summary>
        /// The traces as a table, one row per trace index; made when first asked for.
        /// </summary>
        public TTraceCollectionTable TraceCollectionTable
        {
            get
            {
                if (_traceCollectionTable == null)
                {
                    _traceCollectionTable = CreateTraceCollectionTable();
                }

                return _traceCollectionTable;
            }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// The values of a trace as plain numbers
        /// </summary>
        /// <param name="aTrace">the trace</param>
        public IList<float> getTraceAsFloats(ITraceAsValues aTrace)
        {
            List<float> values = new List<float>(aTrace.Count);
            foreach (ITraceValue traceValue in aTrace)
            {
                values.Add(traceValue.TraceValue);
            }

            return values;
        }

        /// <summary>
        /// Makes the table of the traces
        /// </summary>
        protected abstract TTraceCollectionTable CreateTraceCollectionTable();

        #endregion functions
    }
}
