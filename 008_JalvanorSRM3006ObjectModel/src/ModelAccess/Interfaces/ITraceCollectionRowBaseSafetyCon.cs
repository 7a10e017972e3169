/*
 * Gives rows of a safetycon collection typed access. It inherits the generic row interface with
 * ITraceValue as its value type, then redeclares all twelve statistics and getValue to return
 * ITraceValueSafetyCon, without adding any members of its own.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Specific interface for a row inside a safetycon trace collection
	/// Access to row values with property names as in GUI
	/// </summary>
	public interface ITraceCollectionRowBaseSafetyCon: Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.ITraceCollectionRowBase,
		ITraceCollectionRowGeneric<Jalvanor.SRM3006.ObjectModel.Model.TraceValue, ITraceValue, ITraceCollection>
	{

		/// <summary>
		/// Each statistic hides the generic member of the same name. A class implementing this
		/// interface therefore provides two sets, one returning ITraceValueSafetyCon and one
		/// returning ITraceValue, and a caller gets whichever matches the interface type it holds.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon MaxPeak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon MaxRMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon Peak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon RMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon SpA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon Std{get;}

		/// <summary>
		/// Hides the generic getValue, which takes the same TraceTypes parameter; a call through an
		/// ITraceCollectionRowGeneric reference reaches the ITraceValue version instead.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafetyCon getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
