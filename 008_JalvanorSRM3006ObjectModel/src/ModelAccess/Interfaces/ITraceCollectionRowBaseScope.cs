/*
 * Gives rows of a scope collection typed access. The twelve statistics and getValue from the
 * generic row interface are redeclared to return ITraceValueScope, and I, Q and Overdriven are
 * added, none of which can be reached through the generic interface.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Specific interface for a row inside a scope trace collection
	/// Access to row values with property names as in GUI
	/// </summary>
	public interface ITraceCollectionRowBaseScope : ITraceCollectionRowBase,
		ITraceCollectionRowGeneric<Jalvanor.SRM3006.ObjectModel.Model.TraceValue, ITraceValue, ITraceCollection>
	{

		/// <summary>
		/// Hiding members: through this interface they return ITraceValueScope, while the inherited
		/// ITraceValue members still have to be implemented separately, typically explicitly.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Act { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Avg { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Max { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope MaxPeak { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope MaxRMS { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Min { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope MnA { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope MxA { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Peak { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope RMS { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope SpA { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Std { get; }

		/// <summary>
		/// Also typed ITraceValueScope, but outside the twelve-statistic set, so getValue cannot
		/// return these and callers must read them by name.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope I { get; }
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope Q { get; }
		/// <summary>
		/// A plain bool with no trace-value wrapper; only a getter is declared, so callers cannot
		/// change it.
		/// </summary>
		bool Overdriven { get; }

		/// <summary>
		/// Hides the generic getValue with the same parameter and returns ITraceValueScope.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueScope getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
