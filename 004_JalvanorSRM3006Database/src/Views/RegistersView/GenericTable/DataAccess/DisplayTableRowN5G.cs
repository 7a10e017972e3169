/*
 * Presents one row of a trace collection as text cells for a register display table. The
 * constructor casts the dataset of the given IDatasetComplete to ISubMeasurementN5G and hands its
 * TraceCollectionN5G, plus the row index, to the base class, which supplies the raw row values
 * read here through base members. The dataset is kept so that each level cell can read the current
 * view options and the evaluation set's postprocessing at the moment it is read. Level cells pass
 * a float and its matching noise flag to ConvertAndFormatLevel, which converts the unit, formats
 * the number and marks noise-floor values. The row number, identifier and antenna count use plain
 * ToString, and many other cells return an empty string.
 */
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.Services.Enums;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess {
	/// <summary>
	/// Each instance is bound to one row index of one dataset. This class caches no formatted text,
	/// so every property read pulls fresh values from the base, and level cells are converted again
	/// with whatever options are in effect at that moment.
	/// </summary>
	public class DisplayTableRowN5G : TraceCollectionRowN5G, IDisplayTableRow {
		/// <summary>
		/// Kept for the lifetime of the row and read by ConvertAndFormatLevel to reach
		/// DatasetAdorned's view options and evaluation set. It is assigned only in the
		/// constructor, and only after the base constructor has already run.
		/// </summary>
		IDatasetComplete _datasetComplete;

		/// <summary>
		/// The cast in the base initializer runs before the body. A null aDatasetComplete throws
		/// NullReferenceException there. A Dataset that does not implement ISubMeasurementN5G
		/// throws InvalidCastException. A null Dataset passes the cast but then fails on
		/// TraceCollectionN5G. No row is built in any of these cases. aIndex goes straight to the
		/// base and is not checked here against the collection size.
		/// </summary>
		public DisplayTableRowN5G(IDatasetComplete aDatasetComplete, int aIndex)
			: base(((ISubMeasurementN5G)aDatasetComplete.Dataset).TraceCollectionN5G, aIndex) {
			_datasetComplete = aDatasetComplete;
			return;
		}

		/// <summary>
		/// Turns the base's _rowIndex into a one-based label for the table: _rowIndex 0 gives "1"
		/// and _rowIndex 41 gives "42". Only the returned text is shifted; _rowIndex itself is left
		/// unchanged.
		/// </summary>
		public string Index { 
			get {
				return (_rowIndex + 1).ToString();
			} 
		}

		/// <summary>
		/// CellId comes from the base row and is shown as its ToString text, with no unit
		/// conversion and no noise marker.
		/// </summary>
		public string Identifier {
			get {
				return base.CellId.ToString();
			}
		}

		/// <summary>
		/// This cell, and each one after it up to RelFormatted, returns an empty string. The
		/// matching columns therefore show blank cells for rows of this type, whatever the dataset
		/// holds.
		/// </summary>
		public string FminFormatted {
			get {
				return string.Empty;
			}
		}

		public string FmaxFormatted {
			get {
				return string.Empty;
			}
		}

		public string RbwFormatted {
			get {
				return string.Empty;
			}
		}

		public string ActFormatted {
			get {
				return string.Empty;
			}
		}

		public string MaxFormatted {
			get {
				return string.Empty;
			}
		}

		public string MxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string AvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string MnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string MinFormatted {
			get {
				return string.Empty;
			}
		}
		public string SpAFormatted {
			get {
				return string.Empty;
			}
		}
		public string StdFormatted {
			get {
				return string.Empty;
			}
		}

		public string RelFormatted {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// The antenna count from the base is the only cell in this block with content. It goes out
		/// through ToString and, unlike the level cells, is neither converted nor given a noise
		/// marker.
		/// </summary>
		public string NoOfAntFormatted {
			get {
				return base.NoOfAntennas.ToString();
			}
		}

		/// <summary>
		/// The Pss, Rs0 to Rs3, RsAvg, RsMax, RsSum and plain Sss groups that follow each return an
		/// empty string for all seven statistics. Those columns stay blank regardless of view
		/// options.
		/// </summary>
		public string PssActFormatted {
			get {
				return string.Empty;
			}
		}
		public string PssMaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string PssMxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string PssAvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string PssMnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string PssMinFormatted {
			get {
				return string.Empty;
			}
		}
		public string PssStdFormatted {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// The Rs0 to Rs3 groups offer the same seven statistic names as the Sss groups, Act, Max,
		/// MxA, Avg, MnA, Min and Std, but give no text in this row type.
		/// </summary>
		public string Rs0ActFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs0MaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs0MxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs0AvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs0MnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs0MinFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs0StdFormatted {
			get {
				return string.Empty;
			}
		}

		public string Rs1ActFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs1MaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs1MxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs1AvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs1MnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs1MinFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs1StdFormatted {
			get {
				return string.Empty;
			}
		}

		public string Rs2ActFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs2MaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs2MxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs2AvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs2MnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs2MinFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs2StdFormatted {
			get {
				return string.Empty;
			}
		}

		public string Rs3ActFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs3MaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs3MxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs3AvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs3MnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs3MinFormatted {
			get {
				return string.Empty;
			}
		}
		public string Rs3StdFormatted {
			get {
				return string.Empty;
			}
		}

		public string RsAvgActFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsAvgMaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsAvgMxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsAvgAvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsAvgMnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsAvgMinFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsAvgStdFormatted {
			get {
				return string.Empty;
			}
		}

		public string RsMaxActFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsMaxMaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsMaxMxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsMaxAvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsMaxMnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsMaxMinFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsMaxStdFormatted {
			get {
				return string.Empty;
			}
		}

		public string RsSumActFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsSumMaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsSumMxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsSumAvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsSumMnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsSumMinFormatted {
			get {
				return string.Empty;
			}
		}
		public string RsSumStdFormatted {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// Unlike the SssMax and SssSum groups after it, this plain Sss group reads nothing from
		/// the base and stays blank.
		/// </summary>
		public string SssActFormatted {
			get {
				return string.Empty;
			}
		}
		public string SssMaxFormatted {
			get {
				return string.Empty;
			}
		}
		public string SssMxAFormatted {
			get {
				return string.Empty;
			}
		}
		public string SssAvgFormatted {
			get {
				return string.Empty;
			}
		}
		public string SssMnAFormatted {
			get {
				return string.Empty;
			}
		}
		public string SssMinFormatted {
			get {
				return string.Empty;
			}
		}
		public string SssStdFormatted {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// From here to the end, each cell pairs a base level value with the noise flag of the same
		/// name plus AnalogNF. The MxA and MnA cells spell the flag with _AnalogNF instead. A new
		/// cell must pick the flag with the same prefix and statistic, or the "&lt; " marker would
		/// appear against the wrong value.
		/// </summary>
		public string SssMaxActFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxAct,base.SssMaxActAnalogNF);
			}
		}
		public string SssMaxMaxFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxMax, base.SssMaxMaxAnalogNF);
			}
		}
		public string SssMaxMxAFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxMxA, base.SssMaxMxA_AnalogNF);
			}
		}
		public string SssMaxAvgFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxAvg, base.SssMaxAvgAnalogNF);
			}
		}
		public string SssMaxMnAFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxMnA, base.SssMaxMnA_AnalogNF);
			}
		}
		public string SssMaxMinFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxMin, base.SssMaxMinAnalogNF);
			}
		}
		public string SssMaxStdFormatted {
			get {
				return ConvertAndFormatLevel(base.SssMaxStd, base.SssMaxStdAnalogNF);
			}
		}

		/// <summary>
		/// The SssSum group follows the same pairing. Because each read converts the stored float
		/// again, switching the display unit in the view options changes the next text returned
		/// without rebuilding the row.
		/// </summary>
		public string SssSumActFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumAct, base.SssSumActAnalogNF);
			}
		}
		public string SssSumMaxFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumMax, base.SssSumMaxAnalogNF);
			}
		}
		public string SssSumMxAFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumMxA, base.SssSumMxA_AnalogNF);
			}
		}
		public string SssSumAvgFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumAvg, base.SssSumAvgAnalogNF);
			}
		}
		public string SssSumMnAFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumMnA, base.SssSumMnA_AnalogNF);
			}
		}
		public string SssSumMinFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumMin, base.SssSumMinAnalogNF);
			}
		}
		public string SssSumStdFormatted {
			get {
				return ConvertAndFormatLevel(base.SssSumStd, base.SssSumStdAnalogNF);
			}
		}

		/// <summary>
		/// Sss0 through Sss7 are eight indexed groups of seven statistics each, 56 cells in all.
		/// Every one of them goes through ConvertAndFormatLevel in the same way as the SssMax and
		/// SssSum cells.
		/// </summary>
		public string Sss0ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0Act, base.Sss0ActAnalogNF);
			}
		}
		public string Sss0MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0Max, base.Sss0MaxAnalogNF);
			}
		}
		public string Sss0MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0MxA, base.Sss0MxA_AnalogNF);
			}
		}
		public string Sss0AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0Avg, base.Sss0AvgAnalogNF);
			}
		}
		public string Sss0MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0MnA, base.Sss0MnA_AnalogNF);
			}
		}
		public string Sss0MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0Min, base.Sss0MinAnalogNF);
			}
		}
		public string Sss0StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss0Std, base.Sss0StdAnalogNF);
			}
		}

		public string Sss1ActFormatted {
			get {
				 return ConvertAndFormatLevel(base.Sss1Act, base.Sss1ActAnalogNF);
			}
		}
		public string Sss1MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss1Max, base.Sss1MaxAnalogNF);
			}
		}
		public string Sss1MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss1MxA, base.Sss1MxA_AnalogNF);
			}
		}
		public string Sss1AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss1Avg, base.Sss1AvgAnalogNF);
			}
		}
		public string Sss1MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss1MnA, base.Sss1MnA_AnalogNF);
			}
		}
		public string Sss1MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss1Min, base.Sss1MinAnalogNF);
			}
		}
		public string Sss1StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss1Std, base.Sss1StdAnalogNF);
			}
		}

		public string Sss2ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2Act, base.Sss2ActAnalogNF);
			}
		}
		public string Sss2MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2Max, base.Sss2MaxAnalogNF);
			}
		}
		public string Sss2MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2MxA, base.Sss2MxA_AnalogNF);
			}
		}
		public string Sss2AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2Avg, base.Sss2AvgAnalogNF);
			}
		}
		public string Sss2MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2MnA, base.Sss2MnA_AnalogNF);
			}
		}
		public string Sss2MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2Min, base.Sss2MinAnalogNF);
			}
		}
		public string Sss2StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss2Std, base.Sss2StdAnalogNF);
			}
		}

		public string Sss3ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3Act, base.Sss3ActAnalogNF);
			}
		}
		public string Sss3MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3Max, base.Sss3MaxAnalogNF);
			}
		}
		public string Sss3MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3MxA, base.Sss3MxA_AnalogNF);
			}
		}
		public string Sss3AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3Avg, base.Sss3AvgAnalogNF);
			}
		}
		public string Sss3MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3MnA, base.Sss3MnA_AnalogNF);
			}
		}
		public string Sss3MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3Min, base.Sss3MinAnalogNF);
			}
		}
		public string Sss3StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss3Std, base.Sss3StdAnalogNF);
			}
		}

		public string Sss4ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4Act, base.Sss4ActAnalogNF);
			}
		}
		public string Sss4MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4Max, base.Sss4MaxAnalogNF);
			}
		}
		public string Sss4MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4MxA, base.Sss4MxA_AnalogNF);
			}
		}
		public string Sss4AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4Avg, base.Sss4AvgAnalogNF);
			}
		}
		public string Sss4MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4MnA, base.Sss4MnA_AnalogNF);
			}
		}
		public string Sss4MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4Min, base.Sss4MinAnalogNF);
			}
		}
		public string Sss4StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss4Std, base.Sss4StdAnalogNF);
			}
		}

		public string Sss5ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5Act, base.Sss5ActAnalogNF);
			}
		}
		public string Sss5MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5Max, base.Sss5MaxAnalogNF);
			}
		}
		public string Sss5MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5MxA, base.Sss5MxA_AnalogNF);
			}
		}
		public string Sss5AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5Avg, base.Sss5AvgAnalogNF);
			}
		}
		public string Sss5MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5MnA, base.Sss5MnA_AnalogNF);
			}
		}
		public string Sss5MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5Min, base.Sss5MinAnalogNF);
			}
		}
		public string Sss5StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss5Std, base.Sss5StdAnalogNF);
			}
		}


		/// <summary>
		/// Sss6 and Sss7 use the same pattern as the lower indexed groups; only the base members
		/// they read differ.
		/// </summary>
		public string Sss6ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6Act, base.Sss6ActAnalogNF);
			}
		}
		public string Sss6MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6Max, base.Sss6MaxAnalogNF);
			}
		}
		public string Sss6MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6MxA, base.Sss6MxA_AnalogNF);
			}
		}
		public string Sss6AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6Avg, base.Sss6AvgAnalogNF);
			}
		}
		public string Sss6MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6MnA, base.Sss6MnA_AnalogNF);
			}
		}
		public string Sss6MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6Min, base.Sss6MinAnalogNF);
			}
		}
		public string Sss6StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss6Std, base.Sss6StdAnalogNF);
			}
		}

		/// <summary>
		/// This is the last indexed group. This class holds no level data of its own, so a further
		/// group would need matching value and flag members on the base.
		/// </summary>
		public string Sss7ActFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7Act, base.Sss7ActAnalogNF);
			}
		}
		public string Sss7MaxFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7Max, base.Sss7MaxAnalogNF);
			}
		}
		public string Sss7MxAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7MxA, base.Sss7MxA_AnalogNF);
			}
		}
		public string Sss7AvgFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7Avg, base.Sss7AvgAnalogNF);
			}
		}
		public string Sss7MnAFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7MnA, base.Sss7MnA_AnalogNF);
			}
		}
		public string Sss7MinFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7Min, base.Sss7MinAnalogNF);
			}
		}
		public string Sss7StdFormatted {
			get {
				return ConvertAndFormatLevel(base.Sss7Std, base.Sss7StdAnalogNF);
			}
		}

		/// <summary>
		/// Produces the text for one level cell in three ordered steps: convert, format, then mark.
		/// The view options and the postprocessing descriptor are fetched from _datasetComplete on
		/// every call, so a change to either shows on the next read. For example, if ToLevelString
		/// yields some text T, a Low flag returns "&lt; T" and any other flag returns T unchanged.
		/// </summary>
		private string ConvertAndFormatLevel(float aValue, NoiseFlag aNoiseFlag) {
			// Fetched once per call so that the conversion and the formatting below both use the
			// same result and display units, even if the options object is replaced between the
			// two steps.
			IViewOptionsModel vopts = _datasetComplete.DatasetAdorned.ViewOptionsModel;
			// The stored value is in the result unit. It is converted to the display unit, and the
			// extrapolation factor of the evaluation set's postprocessing is applied as part of
			// that conversion. Whether that factor is an offset or a multiplier, and how a factor
			// of zero is treated, is settled inside JalvanorConverter.
			float value = JalvanorConverter.ToFloat(aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing, vopts.ResultUnitLevel, vopts.DisplayUnitLevel);
			// The string is built from the display unit, not the result unit, so the number and
			// its unit always match the chosen view option. A value at the noise floor is marked.
			string valueDisplay = JalvanorConverter.ToLevelString(value, vopts.DisplayUnitLevel);
			// Only NoiseFlag.Low adds the marker; every other flag value leaves the text as
			// formatted. The prefix is added after formatting, so it never passes through the
			// converter and the unit text stays at the end.
			if (aNoiseFlag == NoiseFlag.Low) {
				valueDisplay = "< " + valueDisplay;
			}
			return valueDisplay;
		}		
	}
}
