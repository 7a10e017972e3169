/*
 * Abstract base for row views that pairs a trace collection with one row index and declares one
 * accessor per trace type plus a lookup by type. Derived classes choose the value type and how
 * each accessor reads it.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
	public abstract class TraceCollectionRowGeneric<T, IT, S> : ITraceCollectionRowGeneric<T, IT, S> where S : ITraceCollection
	{
		/// <summary>
		/// Both fields are readonly, so a row view never moves to another row or collection.
		/// </summary>
		protected readonly S _traceCollection;
		protected readonly int _rowIndex;

		public TraceCollectionRowGeneric(S aTraceCollection, int aRowIndex)
		{
			_traceCollection = aTraceCollection;
			_rowIndex = aRowIndex;
		}

		public abstract IT Act { get; }
		public abstract IT Avg { get; }
		public abstract IT Max { get; }
		public abstract IT getValue(TraceTypes aTraceType);
		public abstract IT MaxPeak { get; }
		public abstract IT MaxRMS { get; }
		public abstract IT Min { get; }
		public abstract IT MnA { get; }
		public abstract IT MxA { get; }
		public abstract IT Peak { get; }
		public abstract IT RMS { get; }
		public abstract IT SpA { get; }
		public abstract IT Std { get; }
	}
}
