/*
 * Turns one row of a scope sub-measurement's trace collection into display strings for the generic
 * register table, one string per column of the row interface. The constructor hands the dataset's
 * scope trace collection and the row index to the base row, which supplies _rowIndex and the raw
 * values the getters read (Act, Max, Avg, MxA, MnA, Min, Std and Overdriven). The dataset itself
 * is kept, so each getter reads the view options and evaluation settings that are current when it
 * is called. The six trace levels go through ConvertAndFormatLevel, the Fmin column is filled with
 * a time from ScopeTime, and every column with no scope meaning returns an empty string. Nothing
 * is cached, so each read recomputes its text from the base row and the current settings.
 */
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.Database.Services;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    /// <summary>
    /// Only a few members compute anything: Index, FminFormatted, the six trace-level columns,
    /// StdFormatted and RelFormatted. All remaining interface columns (Identifier, Fmax, Rbw, SpA,
    /// NoOfAnt and the Pss, Rs and Sss groups) return string.Empty rather than null.
    /// </summary>
    public class DisplayTableRowScope : TraceCollectionRowScope, IDisplayTableRow
    {
        /// <summary>
        /// Gives the getters access to the view options model and the evaluation set model at read
        /// time. It is set once in the constructor and never reassigned in this class, so a row
        /// stays tied to the dataset it was built from.
        /// </summary>
        private IDatasetComplete _datasetComplete;

        #region Construction and Destruction

        /// <summary>
        /// aIndex is passed unchanged to the base constructor, which is where _rowIndex comes from.
        /// The cast is evaluated before the body runs. A Dataset that is not an
        /// ISubMeasurementScope throws InvalidCastException, and a null Dataset throws
        /// NullReferenceException on the TraceCollectionScope access, before any getter can be
        /// used.
        /// </summary>
        public DisplayTableRowScope( IDatasetComplete aDatasetComplete, int aIndex )
            : base( ( (ISubMeasurementScope)aDatasetComplete.Dataset ).TraceCollectionScope, aIndex )
        {
            _datasetComplete = aDatasetComplete;
        }

        #endregion Construction and Destruction

        #region IDisplayTableRow Members

        public string Index
        {
            // Shows the zero-based index exactly as stored, so the first row reads "0". The UMTS
            // row adds one instead.
            get { return _rowIndex.ToString(); }
        }

        public string Identifier
        {
            // Scope rows give no identifier, so this cell is blank for every row.
            get { return string.Empty; }
        }

        /// <summary>
        /// Although the column is named like a frequency, a scope row puts a time here. The row
        /// index is mapped to a time through the sub-measurement by ScopeTime.IndexToTime, and the
        /// result is then turned into text by TimeSpanAsString.
        /// </summary>
        public string FminFormatted
        {
            get
            {
                // This repeats the constructor's cast, so the index-to-time mapping uses the same
                // sub-measurement object that supplied the trace collection.
                double time = ScopeTime.IndexToTime( _rowIndex, (ISubMeasurementScope)_datasetComplete.Dataset );
                return JalvanorConverter.TimeSpanAsString( time, true );
            }
        }

        /// <summary>
        /// Fmax and Rbw have no scope counterpart in this row and stay blank.
        /// </summary>
        public string FmaxFormatted
        {
            get { return string.Empty; }
        }

        public string RbwFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Act, Max, Avg, MxA, MnA and Min all share ConvertAndFormatLevel. A change to the unit
        /// conversion or extrapolation handling there therefore applies to all six columns at once.
        /// </summary>
        public string ActFormatted
        {
            get { return ConvertAndFormatLevel( Act ); }
        }

        public string MaxFormatted
        {
            get { return ConvertAndFormatLevel( Max ); }
        }

        public string AvgFormatted
        {
            get { return ConvertAndFormatLevel( Avg ); }
        }

        public string MxAFormatted
        {
            get { return ConvertAndFormatLevel( MxA ); }
        }

        public string MnAFormatted
        {
            get { return ConvertAndFormatLevel( MnA ); }
        }

        public string MinFormatted
        {
            get { return ConvertAndFormatLevel( Min ); }
        }

        /// <summary>
        /// SpA is not filled for scope rows.
        /// </summary>
        public string SpAFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Std is handled apart from the other level columns because it must not pick up the
        /// post-processing extrapolation factor.
        /// </summary>
        public string StdFormatted
        {
            get
            {
                IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                // The factor argument is fixed at 1f, whereas ConvertAndFormatLevel passes
                // ExtrapolationFactorPostprocessing. The extrapolation setting therefore has no
                // part in this value, and only the unit step from ResultUnitLevel to
                // DisplayUnitLevel applies.
                float std = JalvanorConverter.ToFloat( Std, 1f, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel );
                // The string is formatted with the same display unit the number was converted to,
                // so text and number stay in step.
                return JalvanorConverter.ToLevelString( std, viewOptionsModel.DisplayUnitLevel );
            }
        }

        /// <summary>
        /// The Rel column shows the inherited Overdriven flag as the literal text YES or NO. Unlike
        /// the UMTS row, no analog ratio or trace-type setting is involved.
        /// </summary>
        public string RelFormatted
        {
			get
			{
				if ( Overdriven )
					return "YES";

				return "NO";
			}
        }

        /// <summary>
        /// NoOfAnt and all Pss, Rs and Sss groups from here on have no scope value in this row, and
        /// each returns string.Empty.
        /// </summary>
        public string NoOfAntFormatted
        {
            get { return string.Empty; }
        }

        public string PssActFormatted
        {
            get { return string.Empty; }
        }

        public string PssMaxFormatted
        {
            get { return string.Empty; }
        }

        public string PssMxAFormatted
        {
            get { return string.Empty; }
        }

        public string PssAvgFormatted
        {
            get { return string.Empty; }
        }

        public string PssMnAFormatted
        {
            get { return string.Empty; }
        }

        public string PssMinFormatted
        {
            get { return string.Empty; }
        }

        public string PssStdFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Rs0 to Rs3 and the RsAvg, RsMax and RsSum groups each repeat the seven statistics Act,
        /// Max, MxA, Avg, MnA, Min and Std, all blank for this row type.
        /// </summary>
        public string Rs0ActFormatted
        {
            get { return string.Empty; }
        }

        public string Rs0MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Rs0MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs0AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Rs0MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs0MinFormatted
        {
            get { return string.Empty; }
        }

        public string Rs0StdFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1ActFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1MinFormatted
        {
            get { return string.Empty; }
        }

        public string Rs1StdFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2ActFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2MaxFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2MxAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2AvgFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2MnAFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2MinFormatted
        {
            get { return string.Empty; }
        }

        public string Rs2StdFormatted
        {
            get { return string.Empty; }
        }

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
        /// Sss, SssMax, SssSum and Sss0 to Sss7 follow the same seven-statistic pattern and are
        /// likewise empty here.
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

        /// <summary>
        /// This is the last interface column. Any member added to IDisplayTableRow needs a matching
        /// member here and in the UMTS row, or neither class compiles.
        /// </summary>
        public string Sss7StdFormatted
        {
            get { return string.Empty; }
        }

        #endregion IDisplayTableRow Members

        /// <summary>
        /// Formats a level for the six trace columns. It converts the raw value from the view's
        /// result unit to its display unit, applying the evaluation set's post-processing
        /// extrapolation factor on the way, and then formats the value for that display unit. Both
        /// the view options and the factor are looked up on every call, so a changed setting shows
        /// on the next read without rebuilding the row.
        /// </summary>
        private string ConvertAndFormatLevel( float aValue )
        {
            IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // The argument order is value, factor, source unit, target unit. StdFormatted calls
            // the same converter with 1f in the factor slot.
            float level = JalvanorConverter.ToFloat( aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel );
            // Source and target units both come from the single viewOptionsModel read at the top
            // of this call, so they belong to the same settings snapshot.
            return JalvanorConverter.ToLevelString( level, viewOptionsModel.DisplayUnitLevel );
        }
    }
}
