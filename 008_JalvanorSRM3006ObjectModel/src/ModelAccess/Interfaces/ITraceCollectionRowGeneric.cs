/*
 * Declares the twelve statistic getters and the getValue lookup shared by the row interfaces; each
 * returns the value type IT chosen by the implementer.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	public interface ITraceCollectionRowGeneric<T, IT, S>
	{
		IT Act { get; }
		IT Avg { get; }
		IT Max { get; }
		IT MaxPeak { get; }
		IT MaxRMS { get; }
		IT Min { get; }
		IT MnA { get; }
		IT MxA { get; }
		IT Peak { get; }
		IT RMS { get; }
		IT SpA { get; }
		IT Std { get; }

		IT getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
