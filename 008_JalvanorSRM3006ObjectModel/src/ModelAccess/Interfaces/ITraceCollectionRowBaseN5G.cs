/*
 * Describes a read-only row whose values form a grid. Seven statistics (Act, Avg, Max, Min, MnA,
 * MxA, Std) are crossed with ten Sss variants (Max, Sum, then the indices 0 to 7). Each cell is an
 * ITraceValueN5G property followed by its IValuesAdditionalN5G companion, so the grid has 7 × 10 ×
 * 2 = 140 properties, plus CellId, IsSelected, NoOfAntennas and getValue. Unlike the other row
 * interfaces in this namespace, it inherits neither ITraceCollectionRowBase nor
 * ITraceCollectionRowGeneric, so code written against those cannot take this row. Every member is
 * a getter, so nothing here lets a caller change a row.
 */
namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
	/// <summary>
	/// Summary description for ITraceCollectionRowN5G.
	/// </summary>
	public interface ITraceCollectionRowBaseN5G
	{
		/// <summary>
		/// Declared as short, so any identifier an implementer returns must fit into -32768 to
		/// 32767; a wider source value has to be range-checked or converted before it can be
		/// returned here.
		/// </summary>
		short CellId{get;}
		/// <summary>
		/// Only a getter is declared, so callers of this interface can observe the selection but
		/// cannot change it through this interface.
		/// </summary>
		bool IsSelected{get;}
		/// <summary>
		/// Also a short. Properties exist only for the indices 0 to 7, whatever this count returns,
		/// and nothing in the interface ties NoOfAntennas to that range.
		/// </summary>
		short NoOfAntennas{get;}
		/// <summary>
		/// Act block. Every block uses the same order: SssMax, SssSum, then Sss0 to Sss7. Each
		/// value property is directly followed by its Additional companion, and each name follows
		/// the pattern Sss, then variant, then statistic. A new variant has to be added as a
		/// value/companion pair to all seven blocks, or the grid is no longer complete.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxAct{get;}
		/// <summary>
		/// The companion is a different type from the value, and getValue returns only
		/// ITraceValueN5G, so through this interface these companions can be reached only by their
		/// named properties.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxActAdditional{get;}
		/// <summary>
		/// SssSum comes right after SssMax in every block, so in each block the indexed entries
		/// always start at the third pair.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumAct{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumActAdditional{get;}
		/// <summary>
		/// The indexed entries run from Sss0 to Sss7 without gaps: eight pairs, or sixteen
		/// properties, out of the twenty in each block.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6ActAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7Act{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7ActAdditional{get;}
		/// <summary>
		/// Avg block, with the same ten pairs in the same order as Act. There is no indexer and no
		/// lookup besides getValue, so a consumer that picks a cell by statistic and variant must
		/// map both parts to a property name itself.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxAvg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxAvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumAvg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumAvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6AvgAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7Avg{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7AvgAdditional{get;}
		/// <summary>
		/// Max block. In SssMaxMax the first Max is the variant and the second is the statistic,
		/// read by the same Sss, variant, statistic pattern as every other grid name.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxMax{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxMaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumMax{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumMaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6MaxAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7Max{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7MaxAdditional{get;}
		/// <summary>
		/// Min block, laid out like Max; SssMaxMin is the Max variant of the Min statistic, and
		/// SssSumMin is the Sum variant.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxMin{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxMinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumMin{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumMinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6MinAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7Min{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7MinAdditional{get;}
		/// <summary>
		/// MnA block, again ten pairs with no members specific to this statistic; MxA and Std below
		/// follow the same layout to the end of the grid.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxMnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxMnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumMnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumMnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6MnAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7MnA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7MnAAdditional{get;}
		/// <summary>
		/// MxA block. Here every cell has its own Additional companion, whereas the Umts row has
		/// one companion per statistic.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxMxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxMxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumMxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumMxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6MxAAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7MxA{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7MxAAdditional{get;}
		/// <summary>
		/// Std block, the last of the seven. Its final pair completes the 140 grid properties;
		/// getValue follows and is the only non-property member.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssMaxStd{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssMaxStdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G SssSumStd{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G SssSumStdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss0Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss0StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss1Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss1StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss2Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss2StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss3Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss3StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss4Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss4StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss5Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss5StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss6Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss6StdAdditional{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G Sss7Std{get;}
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.IValuesAdditionalN5G Sss7StdAdditional{get;}
		/// <summary>
		/// Takes a TraceTypes value and returns a single ITraceValueN5G. The interface does not say
		/// which Sss variant that value comes from, so a caller that needs a specific variant, or
		/// any Additional companion, must use the named properties instead.
		/// </summary>
		Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ITraceValueN5G getValue(Jalvanor.SRM3006.ObjectModel.Model.Interfaces.TraceTypes aTraceType);
	}
}
