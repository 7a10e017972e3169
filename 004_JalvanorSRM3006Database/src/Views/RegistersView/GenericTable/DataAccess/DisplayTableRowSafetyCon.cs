/*
 * Adapts one row of a trace collection to the IDisplayTableRow interface of a generic register
 * table. The constructor casts the dataset to ISubMeasurementSafetyCon and passes its
 * TraceCollectionSafetyCon and the row index to the base class, which supplies the raw levels,
 * noise flags and group names. The stored dataset supplies view options and evaluation settings
 * each time a getter runs. Nothing is cached, so a change to units, extrapolation factor or trace
 * type shows up on the next read. Level cells are converted to the display unit and marked with "<
 * " when flagged low. The Rel cell gives this row's value as a percentage of the collection's last
 * row, and many other interface columns return a fixed empty string.
 */
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;


namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    /// <summary>
    /// Inherits the raw per-row values (Act, Max, MxA, Avg, MnA, Min, SpA, Std), their noise flags
    /// and group names from TraceCollectionRowSafetyCon, and adds only display formatting on top of
    /// them.
    /// </summary>
    public class DisplayTableRowSafetyCon : TraceCollectionRowSafetyCon, IDisplayTableRow
    {
        /// <summary>
        /// Kept so that every formatting getter can reach DatasetAdorned.ViewOptionsModel and
        /// EvaluationSetModel when it is read, rather than copying those settings once at
        /// construction.
        /// </summary>
        IDatasetComplete _datasetComplete;

        /// <summary>
        /// Precondition: aDatasetComplete.Dataset must implement ISubMeasurementSafetyCon, or the
        /// cast in the base call throws InvalidCastException before the constructor body runs and
        /// nothing is stored. aIndex goes straight to the base class, which selects the row from
        /// the collection.
        /// </summary>
        public DisplayTableRowSafetyCon(IDatasetComplete aDatasetComplete, int aIndex) :
            base(((ISubMeasurementSafetyCon)aDatasetComplete.Dataset).TraceCollectionSafetyCon, aIndex)
        {
            // Assigned only after the base constructor has finished, so the base class never sees
            // this field.
            _datasetComplete = aDatasetComplete;
        }

        /// <summary>
        /// Summary rows show no row number. Identifier is recomputed on every read, so this getter
        /// walks the whole group chain each time.
        /// </summary>
        public string Index
        {
            get
            {
                // string.Equals here is an ordinal, case-sensitive comparison, so only the exact
                // texts "Others" and "Total" blank the index. Identifier must not be null, because
                // Equals is called on it directly.
                if (Identifier.Equals("Others") || Identifier.Equals("Total"))
                {
                    return string.Empty;
                }

                // For any other row, the base-class _rowIndex is shown as plain decimal text.
                return _rowIndex.ToString();
            }
        }

        /// <summary>
        /// Picks the first group name that is not "NoGroup", checking Act, Max, MxA, Avg, MnA and
        /// Min in that fixed order. For example, Act "NoGroup" and Max "G1" give "G1", even if
        /// later groups hold other names.
        /// </summary>
        public string Identifier
        {
            get
            {
                // Each group property must be non-null, since Equals is called on it. A null
                // earlier in the chain throws before the later groups are checked.
                if (!ActGroup.Equals("NoGroup"))
                {
                    return ActGroup;
                }

                if (!MaxGroup.Equals("NoGroup"))
                {
                    return MaxGroup;
                }

                if (!MxAGroup.Equals("NoGroup"))
                {
                    return MxAGroup;
                }

                if (!AvgGroup.Equals("NoGroup"))
                {
                    return AvgGroup;
                }

                if (!MnAGroup.Equals("NoGroup"))
                {
                    return MnAGroup;
                }

                // Min is the fallback with no check, so a row whose six groups are all "NoGroup"
                // returns "NoGroup" itself.
                return MinGroup;
            }
        }

        /// <summary>
        /// This getter and the two after it always return an empty string, whatever the row holds.
        /// </summary>
        public string FminFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string FmaxFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string RbwFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each level column pairs its base-class value with the matching noise flag (Act with
        /// ActNF, and so on), so the "&lt; " marker follows that column's own flag.
        /// </summary>
        public string ActFormatted
        {
            get
            {
                return ConvertAndFormatLevel(Act, ActNF);
            }
        }

        public string MaxFormatted
        {
            get
            {
                return ConvertAndFormatLevel(Max, MaxNF);
            }
        }

        public string MxAFormatted
        {
            get
            {
                return ConvertAndFormatLevel(MxA, MxANF);
            }
        }

        public string AvgFormatted
        {
            get
            {
                return ConvertAndFormatLevel(Avg, AvgNF);
            }
        }

        public string MnAFormatted
        {
            get
            {
                return ConvertAndFormatLevel(MnA, MnANF);
            }
        }

        public string MinFormatted
        {
            get
            {
                return ConvertAndFormatLevel(Min, MinNF);
            }
        }

        /// <summary>
        /// SpA goes through the same conversion and low-noise marking as the six trace levels.
        /// </summary>
        public string SpAFormatted
        {
            get
            {
                return ConvertAndFormatLevel(SpA, SpANF);
            }
        }

        /// <summary>
        /// Unlike the other level columns, Std passes a fixed factor of 1 instead of the
        /// postprocessing extrapolation factor and never gets the "&lt; " prefix, because it has no
        /// noise flag.
        /// </summary>
        public string StdFormatted
        {
            get
            {
                var vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                // Converts from the result unit to the display unit taken from the view options,
                // so a change of display unit alters this text on the next read.
                float lLevel = JalvanorConverter.ToFloat(Std, 1,
                    vom.ResultUnitLevel, vom.DisplayUnitLevel);
                return JalvanorConverter.ToLevelString(lLevel, vom.DisplayUnitLevel);
            }
        }

        /// <summary>
        /// Percentage of this row's value, for the trace type chosen in the additional result set,
        /// relative to the same trace in the last row of the collection.
        /// </summary>
        public string RelFormatted
        {
            get
            {
                var vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                // The trace type is read on each access, so switching it in the evaluation
                // settings changes which column Rel compares.
                var lTraceType = _datasetComplete.DatasetAdorned.EvaluationSetModel.AdditionalResultSet.TraceType;
                // The same cast as in the constructor, repeated here because the base collection
                // reference is not kept in this class.
                var lTraceCollection = ((ISubMeasurementSafetyCon)_datasetComplete.Dataset).TraceCollectionSafetyCon;
                // The reference row is the last entry, with its index taken from the count of
                // element 0. For example, a count of 5 gives index 4. The collection must have an
                // element 0 with at least one entry, otherwise the index is -1.
                var lIndex = lTraceCollection[0].Count - 1;

                // A plain base-class row is built for the reference row so that its Act, Max, MxA,
                // Avg, MnA and Min can be read with the same accessors as this row.
                var lTotalTraceCollection = new TraceCollectionRowSafetyCon(lTraceCollection, lIndex);
                // Each case compares like with like: this row's value against the reference row's
                // value for the same trace.
                switch (lTraceType)
                {
                    case TraceTypes.Act:
                        return Distribution(Act, lTotalTraceCollection.Act);
                    case TraceTypes.Max:
                        return Distribution(Max, lTotalTraceCollection.Max);
                    case TraceTypes.MxA:
                        return Distribution(MxA, lTotalTraceCollection.MxA);
                    case TraceTypes.Avg:
                        return Distribution(Avg, lTotalTraceCollection.Avg);
                    case TraceTypes.MnA:
                        return Distribution(MnA, lTotalTraceCollection.MnA);
                    case TraceTypes.Min:
                        return Distribution(Min, lTotalTraceCollection.Min);
                    // Any trace type not listed returns null rather than an empty string, so
                    // callers of Rel must handle null.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Always an empty string, independent of the row and the dataset.
        /// </summary>
        public string NoOfAntFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The Pss columns, through PssStd, all return a fixed empty string and do not read the
        /// dataset.
        /// </summary>
        public string PssActFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string PssMaxFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string PssMxAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string PssAvgFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string PssMnAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string PssMinFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string PssStdFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The Rs0, Rs1 and Rs2 column sets (Act through Std) all return a fixed empty string.
        /// </summary>
        public string Rs0ActFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs0MaxFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs0MxAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs0AvgFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs0MnAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs0MinFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs0StdFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1ActFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1MaxFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1MxAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1AvgFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1MnAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1MinFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs1StdFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2ActFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2MaxFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2MxAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2AvgFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2MnAFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2MinFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        public string Rs2StdFormatted
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The Rs3, RsAvg, RsMax and RsSum column sets, written in compact form, likewise return
        /// only an empty string.
        /// </summary>
        public string Rs3ActFormatted
        {
            get { return string.Empty; }
        }

        public string Rs3MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Rs3MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs3AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Rs3MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs3MinFormatted
        {
            get { return string.Empty; }
        }

        public string Rs3StdFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgActFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgMaxFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgMxAFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgAvgFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgMnAFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgMinFormatted
        {
            get { return string.Empty; }
        }

        public string RsAvgStdFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxActFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxMaxFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxMxAFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxAvgFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxMnAFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxMinFormatted
        {
            get { return string.Empty; }
        }

        public string RsMaxStdFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumActFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumMaxFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumMxAFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumAvgFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumMnAFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumMinFormatted
        {
            get { return string.Empty; }
        }

        public string RsSumStdFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The Sss, SssMax and SssSum column sets return a fixed empty string for every trace kind,
        /// Std included.
        /// </summary>
        public string SssActFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxFormatted
        {
            get { return string.Empty; }
        }

        public string SssMxAFormatted
        {
            get { return string.Empty; }
        }

        public string SssAvgFormatted
        {
            get { return string.Empty; }
        }

        public string SssMnAFormatted
        {
            get { return string.Empty; }
        }

        public string SssMinFormatted
        {
            get { return string.Empty; }
        }

        public string SssStdFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxActFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxMaxFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxMxAFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxAvgFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxMnAFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxMinFormatted
        {
            get { return string.Empty; }
        }

        public string SssMaxStdFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumActFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumMaxFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumMxAFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumAvgFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumMnAFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumMinFormatted
        {
            get { return string.Empty; }
        }

        public string SssSumStdFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The numbered Sss0 to Sss7 column sets, seven columns each, also all return an empty
        /// string.
        /// </summary>
        public string Sss0ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss0MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss0MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss0AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss0MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss0MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss0StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss1StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss2StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss3StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss4StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss5StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss6StdFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7ActFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7MinFormatted
        {
            get { return string.Empty; }
        }

        public string Sss7StdFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Shared by the Act, Max, MxA, Avg, MnA, Min and SpA cells. It converts the raw value with
        /// the postprocessing extrapolation factor from the result unit to the display unit,
        /// formats it for that unit, then adds the low-noise marker.
        /// </summary>
        private string ConvertAndFormatLevel(float aValue, NoiseFlag aNoiseFlag)
        {
            var vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // Both units and the extrapolation factor are read fresh from the dataset on each
            // call, so none of them is fixed per row.
            float lLevel = JalvanorConverter.ToFloat(aValue,
                _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing,
                vom.ResultUnitLevel, vom.DisplayUnitLevel);
            // Formatting uses the same display unit as the conversion. Passing different units to
            // the two calls would label the number wrongly.
            var lLevelString = JalvanorConverter.ToLevelString(lLevel, vom.DisplayUnitLevel);

            // Only NoiseFlag.Low adds the prefix, and every other flag value leaves the string
            // unchanged. For example, if ToLevelString yields "12.3", a low flag gives "< 12.3".
            if (aNoiseFlag == NoiseFlag.Low)
            {
                lLevelString = "< " + lLevelString;
            }

            return lLevelString;
        }

        /// <summary>
        /// Used only by RelFormatted. The ratio is taken in the result unit, not the display unit,
        /// so it does not depend on the chosen display unit.
        /// </summary>
        private string Distribution(float aValue, float aTotalValue)
        {
            var vom = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // Scales the ratio by 100 into percent. For example, a ratio of 0.25 becomes 25 before
            // formatting.
            var lValue = 100 * JalvanorConverter.GetLevelRatio(aValue, aTotalValue, vom.ResultUnitLevel);
            // The explicit float cast is there because FormatToPercent is called with a float,
            // while the product may be of a wider type.
            return JalvanorConverter.FormatToPercent((float)lValue);
        }

    }
}
