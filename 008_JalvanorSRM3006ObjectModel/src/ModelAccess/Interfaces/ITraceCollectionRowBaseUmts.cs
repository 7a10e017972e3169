/*
 * Gives rows of a umts collection typed access. The twelve statistics and getValue are redeclared
 * to return ITraceValueUmts, and Code, IsSelected and seven IValuesUmtsAdditional companions are
 * added. There is one companion per statistic, not per variant, and only for Act, Avg, Max, Min,
 * MnA, MxA and Std.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Specific interface for a row inside a umts trace collection
	/// Access to row values with property names as in GUI
	/// </summary>
	public interface ITraceCollectionRowBaseUmts: Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.ITraceCollectionRowBase,
		ITraceCollectionRowGeneric<Jalvanor.SRM3006.ObjectModel.Model.TraceValue, ITraceValue, ITraceCollection>
	{

		/// <summary>
		/// These hide the generic ITraceValue members; implementers must supply both sets, and the
		/// caller's static type decides which one is called.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts MaxPeak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts MaxRMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts Peak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts RMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts SpA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts Std{get;}

		/// <summary>
		/// Declared as short, so a value returned here must fit into -32768 to 32767.
		/// </summary>
		short Code{get;}
		bool IsSelected{get;}
		/// <summary>
		/// Companions exist only for seven statistics; MaxPeak, MaxRMS, Peak, RMS and SpA have
		/// none, so code that loops over all twelve must not expect a companion for each one.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional ActUmts{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional AvgUmts{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional MaxUmts{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional MinUmts{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional MnAUmts{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional MxAUmts{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesUmtsAdditional StdUmts{get;}
		/// <summary>
		/// Returns only the ITraceValueUmts part; a companion is reachable only through its named
		/// property.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueUmts getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
