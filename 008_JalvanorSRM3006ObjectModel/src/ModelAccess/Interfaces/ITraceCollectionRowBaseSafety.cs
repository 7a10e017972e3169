/*
 * Narrows a row to safety trace values. It inherits ITraceCollectionRowBase and
 * ITraceCollectionRowGeneric with ITraceValue as the value type, then redeclares the twelve
 * statistics and getValue to return ITraceValueSafety, and adds Service.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Summary description for ITraceCollectionRowBase.
	/// </summary>
	public interface ITraceCollectionRowBaseSafety: Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.ITraceCollectionRowBase,
		Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.ITraceCollectionRowGeneric<Jalvanor.SRM3006.ObjectModel.Model.TraceValue, ITraceValue, ITraceCollection>
	{

		/// <summary>
		/// These hide the inherited generic members of the same names, so a call through this
		/// interface returns ITraceValueSafety. An implementer must still also provide the generic
		/// ITraceValue versions, for example by explicit implementation.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety MaxPeak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety MaxRMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety Peak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety RMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety SpA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety Std{get;}

		/// <summary>
		/// Service exists only on this row type, not in the generic set.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IServiceInfo Service{get;} 
		/// <summary>
		/// Hides the generic getValue, which has the same parameter; which one is called depends on
		/// the static type the caller holds.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSafety getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
