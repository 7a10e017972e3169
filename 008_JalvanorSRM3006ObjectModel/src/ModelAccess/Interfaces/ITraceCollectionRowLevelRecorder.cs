/*
 * Exposes a row as plain float readings, each paired with a NoiseFlag except Std; unlike the other
 * row interfaces here, it inherits nothing and has no getValue.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Summary description for ITraceCollectionRowLevelRecorder.
	/// </summary>
	public interface ITraceCollectionRowLevelRecorder
	{
		float MaxPeak { get; }
		NoiseFlag MaxPeakNF { get; }
		
		float Peak { get; }
		NoiseFlag PeakNF { get; }
		
		float MaxRMS { get; }
		NoiseFlag MaxRMSNF { get; }
		
		float RMS { get; }
		NoiseFlag RMSNF { get; }
		
		float SpA { get; }
		NoiseFlag SpANF { get; }

		float Std { get; }
	}
}
