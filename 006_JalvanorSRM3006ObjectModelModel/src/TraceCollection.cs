using System;
using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The traces of a dataset (one per trace type) and the parameters common to them. The type
    /// arguments name the device-memory trace and value kinds that the traces are built from.
    /// </summary>
    /// <typeparam name="TTraceAlritra">kind of the device-memory traces</typeparam>
    /// <typeparam name="TTraceValueAlritra">kind of their values</typeparam>
    [Serializable]
    public class TraceCollection<TTraceAlritra, TTraceValueAlritra> : List<ITraceAsValues>, ITraceCollection
        where TTraceAlritra : ITraceBase<TTraceValueAlritra>
        where TTraceValueAlritra : ITraceBaseValue
    {
        #region fields

        /// <summary>
        /// Parameters common to all traces
        /// </summary>
        protected readonly ITraceCollectionParams _traceCollectionParams;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor of an empty collection
        /// </summary>
        /// <param name="aTraceCollectionParams">parameters common to all traces</param>
        public TraceCollection(ITraceCollectionParams aTraceCollectionParams)
        {
            _traceCollectionParams = aTraceCollectionParams;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Parameters common to all traces
        /// </summary>
        public ITraceCollectionParams TraceCollectionParams
        {
            get { return _traceCollectionParams; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// The trace of a trace type, null if the collection holds none
        /// </summary>
        public ITraceAsValues GetTrace(TraceTypes aTraceType)
        {
            return Find(trace => trace.TraceParams.Tracetype == aTraceType);
        }

        /// <summary>
        /// Trace type of the trace at an index
        /// </summary>
        public TraceTypes GetTraceType(int aIndex)
        {
            return this[aIndex].TraceParams.Tracetype;
        }

        /// <summary>
        /// The collection holds a trace of the trace type
        /// </summary>
        public bool IsTraceAvailable(TraceTypes aTraceType)
        {
            return GetTrace(aTraceType) != null;
        }

        /// <summary>
        /// The device-memory collection holds a trace of the trace type
        /// </summary>
        /// <param name="aTraceType">trace type</param>
        /// <param name="aTraceCollectionAlritra">collection read from the device memory</param>
        protected bool IsTraceAvailable(TraceTypes aTraceType, ITraceCollectionAlritra<TTraceAlritra, TTraceValueAlritra> aTraceCollectionAlritra)
        {
            return aTraceCollectionAlritra.IsTraceAvailable(aTraceType.GetTraceTypeAlritra());
        }

        #endregion functions
    }
}
