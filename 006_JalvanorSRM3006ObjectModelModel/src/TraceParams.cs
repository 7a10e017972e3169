/*
 * Pairs a trace type with an overdriven flag and serves as the base of the per-measurement trace
 * parameter classes. Both values are fixed at construction and read back through Tracetype and
 * Overdriven.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable()]
    public class TraceParams : ItemTryParseBase, ITraceParams
    {
        #region PublicConstructionMethods

        private readonly TraceTypes _traceType;
        private readonly bool _overdriven;

        public TraceParams(TraceTypes aTraceType, bool overdriven)
        {
            _traceType = aTraceType;
            _overdriven = overdriven;
        }

        #endregion

        #region PublicProperties

        public TraceTypes Tracetype
        {
            get { return _traceType; }
        }

        public bool Overdriven
        {
            get { return _overdriven; }
        }

        #endregion
    }
}
