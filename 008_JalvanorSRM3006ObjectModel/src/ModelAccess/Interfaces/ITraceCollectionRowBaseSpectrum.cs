/*
 * Gives rows of a spectrum collection typed access. The twelve statistics and getValue from the
 * generic row interface are redeclared to return ITraceValueSpectrum; nothing else is added, so
 * this row differs from the generic one only in its return types.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Specific interface for a row inside a spectrum trace collection
	/// Access to row values with property names as in GUI
	/// </summary>
	public interface ITraceCollectionRowBaseSpectrum: Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces.ITraceCollectionRowBase, 
		ITraceCollectionRowGeneric<Jalvanor.SRM3006.ObjectModel.Model.TraceValue, ITraceValue, ITraceCollection>
	{
		/// <summary>
		/// Each statistic hides the generic member of the same name. An implementing class supplies
		/// both the ITraceValueSpectrum and the ITraceValue versions, and the caller's static type
		/// decides which one is called.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum MaxPeak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum MaxRMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum Peak{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum RMS{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum SpA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum Std{get;}

		/// <summary>
		/// Hides the generic getValue, which has the same TraceTypes parameter.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueSpectrum getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
