/*
 * Presents one row index of a trace collection as a set of per-trace values. Each named property
 * asks the collection whether its trace exists, then returns the stored value at this row or a new
 * TraceValue. The row and the collection are fixed at construction, so the properties read live
 * collection data on every access instead of caching it.
 */
using Jalvanor.SRM3006.ObjectModel.Model;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using System.Linq;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
	public class TraceCollectionRowBase : TraceCollectionRowGeneric<TraceValue, ITraceValue, ITraceCollection>, ITraceCollectionRowBase
	{
		public TraceCollectionRowBase(ITraceCollection aTraceCollection, int aRowIndex) : base(aTraceCollection, aRowIndex)
		{
		}

		/// <summary>
		/// Overriding this changes the placeholder returned for every missing trace; each call
		/// builds a new object that is not part of the collection, so changes made to it are not
		/// stored there.
		/// </summary>
		protected virtual ITraceValue CreateNew()
		{
			return new TraceValue();
		}
		public override ITraceValue Act
		{
			get
			{
				// The availability check comes first so an absent trace yields a placeholder
				// instead of being looked up; the properties below follow the same pattern for
				// their own trace type.
				if (!_traceCollection.IsTraceAvailable(TraceTypes.Act))
					return CreateNew();
				// The row index is not range-checked here, so it must be valid for the length of
				// the trace.
				return _traceCollection.GetTrace(TraceTypes.Act)[_rowIndex];
			}
		}

		public override ITraceValue Avg
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.Avg))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.Avg)[_rowIndex];
			}
		}

		public override ITraceValue Max
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.Max))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.Max)[_rowIndex];
			}
		}

		public override ITraceValue MaxPeak
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.MaxPeak))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.MaxPeak)[_rowIndex];
			}
		}

		public override ITraceValue MaxRMS
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.MaxRMS))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.MaxRMS)[_rowIndex];
			}
		}

		public override ITraceValue Min
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.Min))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.Min)[_rowIndex];
			}
		}

		public override ITraceValue MnA
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.MnA))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.MnA)[_rowIndex];
			}
		}

		public override ITraceValue MxA
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.MxA))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.MxA)[_rowIndex];
			}
		}

		public override ITraceValue Peak
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.Peak))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.Peak)[_rowIndex];
			}
		}

		public override ITraceValue RMS
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.RMS))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.RMS)[_rowIndex];
			}
		}

		public override ITraceValue SpA
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.SpA))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.SpA)[_rowIndex];
			}
		}

		public override ITraceValue Std
		{
			get
			{
				if (!_traceCollection.IsTraceAvailable(TraceTypes.Std))
					return CreateNew();
				return _traceCollection.GetTrace(TraceTypes.Std)[_rowIndex];
			}
		}

		/// <summary>
		/// Reads any trace type directly, with no availability check and no placeholder, so the
		/// caller must know the trace exists.
		/// </summary>
		public override ITraceValue getValue(TraceTypes aTraceType)
		{
			return _traceCollection.GetTrace(aTraceType)[_rowIndex];
		}
	}
}
