/*
 * Supplies one row of a generic register table from a level-recorder dataset, exposing each column
 * as a string through IDisplayTableRow. The constructor gives the base recorder the trace
 * collection found on the dataset plus a row index. It keeps the dataset so each getter can read
 * setup values and view options at the moment it is called. Level columns pass a base-class
 * reading and its noise flag to ConvertAndFormatLevel, which applies the postprocessing
 * extrapolation factor, converts from the result unit to the display unit and prefixes "< " for
 * low-flagged readings. Columns with no source here return an empty string.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    /// <summary>
    /// The raw readings (RMS, MaxRMS, Peak, MaxPeak, SpA, Std and their noise flags) come from
    /// TraceCollectionRowLevelRecorder; this class picks which reading feeds which column and
    /// formats it.
    /// </summary>
    public class DisplayTableRowLevelRecorder : TraceCollectionRowLevelRecorder, IDisplayTableRow
    {
        /// <summary>
        /// Set once in the constructor and read by every getter that returns a value. Nothing is
        /// cached, so a change to the setup or view options on the dataset shows up on the next
        /// read of a property.
        /// </summary>
        private IDatasetComplete _datasetComplete;
        /// <summary>
        /// aDatasetComplete.Dataset must implement ISubMeasurementLevelRecorder, because the direct
        /// cast in the base call throws InvalidCastException otherwise. A null aDatasetComplete
        /// fails in that same expression before any constructor body runs. aIndex goes to the base
        /// unchanged.
        /// </summary>
        public DisplayTableRowLevelRecorder(IDatasetComplete aDatasetComplete, int aIndex) :
            base(((ISubMeasurementLevelRecorder)aDatasetComplete.Dataset).TraceCollectionLevelRecorder, aIndex)
        {
            _datasetComplete = aDatasetComplete;
        }

        /// <summary>
        /// Index and Identifier are fixed values, an empty string and a single space, whatever row
        /// index was passed to the constructor.
        /// </summary>
        public string Index
        { get { return string.Empty; } }

        public string Identifier
        { get { return " "; } }

        /// <summary>
        /// The Fmin column shows the setup's Fcent divided by 1E6 to match the MHz suffix. Spaces
        /// in the custom format are literal characters, so the six decimals are split in threes:
        /// Fcent 2400500000 gives 2400.5, shown as "2 400.500 000 MHz". The decimal separator
        /// follows the current culture because no format provider is passed.
        /// </summary>
        public string FminFormatted
        { get { return (((ISubMeasurementLevelRecorder)_datasetComplete.Dataset).SetupLevelRecorder.Fcent/1E6).ToString("## ##0.000 000 MHz"); } }

        /// <summary>
        /// Fmax stays empty; this row's one frequency appears in Fmin.
        /// </summary>
        public string FmaxFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// Read from the same setup recorder as Fcent and formatted entirely by
        /// JalvanorConverter.FormatAsRbw, with no unit conversion in this class.
        /// </summary>
        public string RbwFormatted
        { get { return JalvanorConverter.FormatAsRbw(((ISubMeasurementLevelRecorder)_datasetComplete.Dataset).SetupLevelRecorder.Rbw);} }
        

        /// <summary>
        /// Act shows the RMS reading with the RMS noise flag.
        /// </summary>
        public string ActFormatted
        { get { return ConvertAndFormatLevel(base.RMS, base.RMSNF); } }

        /// <summary>
        /// Max shows the MaxRMS reading with its own flag, MaxRMSNF.
        /// </summary>
        public string MaxFormatted
        { get { return ConvertAndFormatLevel(base.MaxRMS, base.MaxRMSNF); } }

        /// <summary>
        /// MxA is fed from Peak and PeakNF rather than from an RMS reading.
        /// </summary>
        public string MxAFormatted
        { get { return ConvertAndFormatLevel(base.Peak, base.PeakNF); } }

        /// <summary>
        /// Avg is fed from MaxPeak and MaxPeakNF; the code reads no averaged value for it.
        /// </summary>
        public string AvgFormatted
        { get { return ConvertAndFormatLevel(base.MaxPeak, base.MaxPeakNF); } }

        /// <summary>
        /// MnA and Min have no source reading here and return empty strings.
        /// </summary>
        public string MnAFormatted
        { get { return string.Empty; } }

        public string MinFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// SpA pairs the SpA reading with SpANF and formats it the same way as the other levels.
        /// </summary>
        public string SpAFormatted
        { get { return ConvertAndFormatLevel(base.SpA, base.SpANF); } }

        public string StdFormatted
        {
            get
            {
                // Std uses the same result-to-display unit conversion as the other levels, but it
                // passes a factor of 1.0f instead of the postprocessing extrapolation factor. It
                // also uses the shorter ToLevelString. No noise flag is consulted, so this column
                // never gets a "< " prefix.
                var units = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                var value = JalvanorConverter.ToFloat(base.Std, 1.0f, units.ResultUnitLevel, units.DisplayUnitLevel);
                return JalvanorConverter.ToLevelString(value, units.DisplayUnitLevel);
            }
        }

        /// <summary>
        /// Rel and the antenna count are not provided for this row and return empty strings.
        /// </summary>
        public string RelFormatted
        { get { return string.Empty; } }

        public string NoOfAntFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// Every Pss statistic from Act through Std returns an empty string.
        /// </summary>
        public string PssActFormatted
        { get { return string.Empty; } }

        public string PssMaxFormatted
        { get { return string.Empty; } }

        public string PssMxAFormatted
        { get { return string.Empty; } }

        public string PssAvgFormatted
        { get { return string.Empty; } }

        public string PssMnAFormatted
        { get { return string.Empty; } }

        public string PssMinFormatted
        { get { return string.Empty; } }

        public string PssStdFormatted
        { get { return string.Empty; } }
        /// <summary>
        /// The Rs0 to Rs3 groups each return an empty string for Act, Max, MxA, Avg, MnA, Min and
        /// Std.
        /// </summary>
        public string Rs0ActFormatted
        { get { return string.Empty; } }

        public string Rs0MaxFormatted
        { get { return string.Empty; } }

        public string Rs0MxAFormatted
        { get { return string.Empty; } }

        public string Rs0AvgFormatted
        { get { return string.Empty; } }

        public string Rs0MnAFormatted
        { get { return string.Empty; } }

        public string Rs0MinFormatted
        { get { return string.Empty; } }

        public string Rs0StdFormatted
        { get { return string.Empty; } }

        public string Rs1ActFormatted
        { get { return string.Empty; } }

        public string Rs1MaxFormatted
        { get { return string.Empty; } }

        public string Rs1MxAFormatted
        { get { return string.Empty; } }

        public string Rs1AvgFormatted
        { get { return string.Empty; } }

        public string Rs1MnAFormatted
        { get { return string.Empty; } }

        public string Rs1MinFormatted
        { get { return string.Empty; } }

        public string Rs1StdFormatted
        { get { return string.Empty; } }

        public string Rs2ActFormatted
        { get { return string.Empty; } }

        public string Rs2MaxFormatted
        { get { return string.Empty; } }

        public string Rs2MxAFormatted
        { get { return string.Empty; } }

        public string Rs2AvgFormatted
        { get { return string.Empty; } }

        public string Rs2MnAFormatted
        { get { return string.Empty; } }

        public string Rs2MinFormatted
        { get { return string.Empty; } }

        public string Rs2StdFormatted
        { get { return string.Empty; } }

        public string Rs3ActFormatted
        { get { return string.Empty; } }

        public string Rs3MaxFormatted
        { get { return string.Empty; } }

        public string Rs3MxAFormatted
        { get { return string.Empty; } }

        public string Rs3AvgFormatted
        { get { return string.Empty; } }

        public string Rs3MnAFormatted
        { get { return string.Empty; } }

        public string Rs3MinFormatted
        { get { return string.Empty; } }

        public string Rs3StdFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// The RsAvg group returns empty strings for all seven statistics, like the numbered Rs
        /// groups.
        /// </summary>
        public string RsAvgActFormatted
        { get { return string.Empty; } }

        public string RsAvgMaxFormatted
        { get { return string.Empty; } }

        public string RsAvgMxAFormatted
        { get { return string.Empty; } }

        public string RsAvgAvgFormatted
        { get { return string.Empty; } }

        public string RsAvgMnAFormatted
        { get { return string.Empty; } }

        public string RsAvgMinFormatted
        { get { return string.Empty; } }

        public string RsAvgStdFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// The RsMax group returns empty strings for all seven statistics.
        /// </summary>
        public string RsMaxActFormatted
        { get { return string.Empty; } }

        public string RsMaxMaxFormatted
        { get { return string.Empty; } }

        public string RsMaxMxAFormatted
        { get { return string.Empty; } }

        public string RsMaxAvgFormatted
        { get { return string.Empty; } }

        public string RsMaxMnAFormatted
        { get { return string.Empty; } }

        public string RsMaxMinFormatted
        { get { return string.Empty; } }

        public string RsMaxStdFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// The RsSum group returns empty strings for all seven statistics.
        /// </summary>
        public string RsSumActFormatted
        { get { return string.Empty; } }

        public string RsSumMaxFormatted
        { get { return string.Empty; } }

        public string RsSumMxAFormatted
        { get { return string.Empty; } }

        public string RsSumAvgFormatted
        { get { return string.Empty; } }

        public string RsSumMnAFormatted
        { get { return string.Empty; } }

        public string RsSumMinFormatted
        { get { return string.Empty; } }

        public string RsSumStdFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// The Sss group and its SssMax and SssSum variants return empty strings for all seven
        /// statistics.
        /// </summary>
        public string SssActFormatted
        { get { return string.Empty; } }

        public string SssMaxFormatted
        { get { return string.Empty; } }

        public string SssMxAFormatted
        { get { return string.Empty; } }

        public string SssAvgFormatted
        { get { return string.Empty; } }

        public string SssMnAFormatted
        { get { return string.Empty; } }

        public string SssMinFormatted
        { get { return string.Empty; } }

        public string SssStdFormatted
        { get { return string.Empty; } }

        public string SssMaxActFormatted
        { get { return string.Empty; } }

        public string SssMaxMaxFormatted
        { get { return string.Empty; } }

        public string SssMaxMxAFormatted
        { get { return string.Empty; } }

        public string SssMaxAvgFormatted
        { get { return string.Empty; } }

        public string SssMaxMnAFormatted
        { get { return string.Empty; } }

        public string SssMaxMinFormatted
        { get { return string.Empty; } }

        public string SssMaxStdFormatted
        { get { return string.Empty; } }

        public string SssSumActFormatted
        { get { return string.Empty; } }

        public string SssSumMaxFormatted
        { get { return string.Empty; } }

        public string SssSumMxAFormatted
        { get { return string.Empty; } }

        public string SssSumAvgFormatted
        { get { return string.Empty; } }

        public string SssSumMnAFormatted
        { get { return string.Empty; } }

        public string SssSumMinFormatted
        { get { return string.Empty; } }

        public string SssSumStdFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// The numbered groups Sss0 to Sss7 return empty strings for Act, Max, MxA, Avg, MnA, Min
        /// and Std.
        /// </summary>
        public string Sss0ActFormatted
        { get { return string.Empty; } }

        public string Sss0MaxFormatted
        { get { return string.Empty; } }

        public string Sss0MxAFormatted
        { get { return string.Empty; } }

        public string Sss0AvgFormatted
        { get { return string.Empty; } }

        public string Sss0MnAFormatted
        { get { return string.Empty; } }

        public string Sss0MinFormatted
        { get { return string.Empty; } }

        public string Sss0StdFormatted
        { get { return string.Empty; } }

        public string Sss1ActFormatted
        { get { return string.Empty; } }

        public string Sss1MaxFormatted
        { get { return string.Empty; } }

        public string Sss1MxAFormatted
        { get { return string.Empty; } }

        public string Sss1AvgFormatted
        { get { return string.Empty; } }

        public string Sss1MnAFormatted
        { get { return string.Empty; } }

        public string Sss1MinFormatted
        { get { return string.Empty; } }

        public string Sss1StdFormatted
        { get { return string.Empty; } }

        public string Sss2ActFormatted
        { get { return string.Empty; } }

        public string Sss2MaxFormatted
        { get { return string.Empty; } }

        public string Sss2MxAFormatted
        { get { return string.Empty; } }

        public string Sss2AvgFormatted
        { get { return string.Empty; } }

        public string Sss2MnAFormatted
        { get { return string.Empty; } }

        public string Sss2MinFormatted
        { get { return string.Empty; } }

        public string Sss2StdFormatted
        { get { return string.Empty; } }

        public string Sss3ActFormatted
        { get { return string.Empty; } }

        public string Sss3MaxFormatted
        { get { return string.Empty; } }

        public string Sss3MxAFormatted
        { get { return string.Empty; } }

        public string Sss3AvgFormatted
        { get { return string.Empty; } }

        public string Sss3MnAFormatted
        { get { return string.Empty; } }

        public string Sss3MinFormatted
        { get { return string.Empty; } }

        public string Sss3StdFormatted
        { get { return string.Empty; } }

        public string Sss4ActFormatted
        { get { return string.Empty; } }

        public string Sss4MaxFormatted
        { get { return string.Empty; } }

        public string Sss4MxAFormatted
        { get { return string.Empty; } }

        public string Sss4AvgFormatted
        { get { return string.Empty; } }

        public string Sss4MnAFormatted
        { get { return string.Empty; } }

        public string Sss4MinFormatted
        { get { return string.Empty; } }

        public string Sss4StdFormatted
        { get { return string.Empty; } }

        public string Sss5ActFormatted
        { get { return string.Empty; } }

        public string Sss5MaxFormatted
        { get { return string.Empty; } }

        public string Sss5MxAFormatted
        { get { return string.Empty; } }

        public string Sss5AvgFormatted
        { get { return string.Empty; } }

        public string Sss5MnAFormatted
        { get { return string.Empty; } }

        public string Sss5MinFormatted
        { get { return string.Empty; } }

        public string Sss5StdFormatted
        { get { return string.Empty; } }

        public string Sss6ActFormatted
        { get { return string.Empty; } }

        public string Sss6MaxFormatted
        { get { return string.Empty; } }

        public string Sss6MxAFormatted
        { get { return string.Empty; } }

        public string Sss6AvgFormatted
        { get { return string.Empty; } }

        public string Sss6MnAFormatted
        { get { return string.Empty; } }

        public string Sss6MinFormatted
        { get { return string.Empty; } }

        public string Sss6StdFormatted
        { get { return string.Empty; } }

        public string Sss7ActFormatted
        { get { return string.Empty; } }

        public string Sss7MaxFormatted
        { get { return string.Empty; } }

        public string Sss7MxAFormatted
        { get { return string.Empty; } }

        public string Sss7AvgFormatted
        { get { return string.Empty; } }

        public string Sss7MnAFormatted
        { get { return string.Empty; } }

        public string Sss7MinFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// Last column of the numbered Sss groups; it also returns an empty string.
        /// </summary>
        public string Sss7StdFormatted
        { get { return string.Empty; } }

        /// <summary>
        /// Shared by Act, Max, MxA, Avg and SpA. The extrapolation factor and both units are looked
        /// up again on each call, so results follow the current evaluation set and view options.
        /// Conversion and formatting are left to JalvanorConverter, and this method only adds the
        /// noise prefix.
        /// </summary>
        private string ConvertAndFormatLevel(float aValue, NoiseFlag aNoiseFlag)
        {
            var units = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // ToFloat receives the value, the extrapolation factor, the unit the result is stored
            // in and the unit to show. Std calls it with a factor of 1.0f instead.
            var value = JalvanorConverter.ToFloat(aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing, units.ResultUnitLevel, units.DisplayUnitLevel);
            // The long level format is used here, while Std uses the short ToLevelString, so level
            // columns and Std may differ in how many digits they show.
            var valueString = JalvanorConverter.ToLevelLongString(value, units.DisplayUnitLevel);
            // Only NoiseFlag.Low adds the prefix; any other flag leaves the formatted string
            // unchanged. For example, a formatted value V flagged Low comes back as "< V".
            if (aNoiseFlag == NoiseFlag.Low)
            {
                valueString = "< " + valueString;
            }
            return valueString;
        }
    }
}
