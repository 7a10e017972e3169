/*
 * Turns one row of a UMTS sub-measurement's trace collection into display strings for the generic
 * register table. The constructor passes the dataset's UMTS trace collection and the row index to
 * the base row. The base row supplies _rowIndex, Code, the six statistics, their Analog
 * counterparts and their noise flags. The dataset is kept for the view options and evaluation
 * settings read when a cell is displayed. Trace levels are unit-converted by ConvertAndFormatLevel
 * and Std is converted without the extrapolation factor. The Rel column compares one statistic
 * with its Analog partner in decibels, and all other interface columns are empty strings.
 */
using System;

using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.Database.Services;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    /// <summary>
    /// Every getter recomputes from the base row and the current settings each time it is read.
    /// Changing view options or the additional result set therefore changes what an existing row
    /// shows.
    /// </summary>
    public class DisplayTableRowUmts : TraceCollectionRowUmts, IDisplayTableRow
    {
        /// <summary>
        /// Provides the view options model, the evaluation set model and the UMTS sub-measurement
        /// to the getters. It is assigned once in the constructor and not reassigned in this class.
        /// </summary>
        private IDatasetComplete _datasetComplete;

        #region Construction and Destruction

        /// <summary>
        /// aIndex goes straight to the base constructor as the row position. The explicit cast
        /// throws InvalidCastException when Dataset is not an ISubMeasurementUmts, and a null
        /// Dataset throws NullReferenceException on the TraceCollectionUmts access.
        /// </summary>
        public DisplayTableRowUmts( IDatasetComplete aDatasetComplete, int aIndex )
            : base( ( (ISubMeasurementUmts)aDatasetComplete.Dataset ).TraceCollectionUmts, aIndex )
        {
            _datasetComplete = aDatasetComplete;
        }

        #endregion Construction and Destruction

        #region IDisplayTableRow Members

        public string Index
        {
            // The index is shown one-based, so _rowIndex 0 reads "1" and _rowIndex 9 reads "10".
            // The scope row shows the raw zero-based index instead.
            get { return ( _rowIndex + 1 ).ToString(); }
        }

        public string Identifier
        {
            // The inherited Code is shown through its own ToString, with no unit or level
            // conversion.
            get { return Code.ToString(); }
        }

        /// <summary>
        /// Fmin, Fmax and Rbw have no UMTS value in this row and stay blank.
        /// </summary>
        public string FminFormatted
        {
            get { return string.Empty; }
        }

        public string FmaxFormatted
        {
            get { return string.Empty; }
        }

        public string RbwFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Each trace column passes its statistic together with the same-named noise flag
        /// (ActAnalogNF for Act, MxA_AnalogNF for MxA, and so on). Keep that pairing by name when
        /// adding or renaming a column.
        /// </summary>
        public string ActFormatted
        {
            get { return ConvertAndFormatLevel( Act, ActAnalogNF ); }
        }

        public string MaxFormatted
        {
            get { return ConvertAndFormatLevel( Max, MaxAnalogNF ); }
        }

        public string MxAFormatted
        {
            get { return ConvertAndFormatLevel( MxA, MxA_AnalogNF ); }
        }

        public string AvgFormatted
        {
            get { return ConvertAndFormatLevel( Avg, AvgAnalogNF ); }
        }

        public string MnAFormatted
        {
            get { return ConvertAndFormatLevel( MnA, MnA_AnalogNF ); }
        }

        public string MinFormatted
        {
            get { return ConvertAndFormatLevel( Min, MinAnalogNF ); }
        }

        /// <summary>
        /// SpA is not filled for UMTS rows.
        /// </summary>
        public string SpAFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// As in the scope row, Std is converted apart from the other levels so that the
        /// post-processing extrapolation factor does not enter it.
        /// </summary>
        public string StdFormatted
        {
            get
            {
                IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
                // The factor is fixed at 1f instead of ExtrapolationFactorPostprocessing, so only
                // the unit step from ResultUnitLevel to DisplayUnitLevel applies.
                float std = JalvanorConverter.ToFloat( Std, 1f, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel );
                return JalvanorConverter.ToLevelString( std, viewOptionsModel.DisplayUnitLevel );
            }
        }

        /// <summary>
        /// The Rel column does not use a fixed statistic. The TraceType of the evaluation set's
        /// additional result set picks it, so the Rel cell of every row changes together when that
        /// setting changes.
        /// </summary>
        public string RelFormatted
        {
            get
            {
                // The trace type is read fresh on every access rather than stored when the row is
                // constructed.
                TraceTypes traceType = _datasetComplete.DatasetAdorned.EvaluationSetModel.AdditionalResultSet.TraceType;
                var xLength = ( (ISubMeasurementUmts)_datasetComplete.Dataset ).TraceCollectionUmts[ 0 ].Count - 1;
                var traceCollectionRow =
                    new TraceCollectionRowUmts( ( (ISubMeasurementUmts)_datasetComplete.Dataset ).TraceCollectionUmts, xLength );
                {
                    // Each case pairs a statistic with its Analog counterpart of the same kind,
                    // for example Max with MaxAnalog or MxA with MxA_Analog, and UmtsRatio turns
                    // the pair into a decibel string.
                    switch( traceType )
                    {
                        case TraceTypes.Act:
                            return UmtsRatio( Act, ActAnalog );
                        case TraceTypes.Max:
                            return UmtsRatio( Max, MaxAnalog );
                        case TraceTypes.MxA:
                            return UmtsRatio( MxA, MxA_Analog );
                        case TraceTypes.Avg:
                            return UmtsRatio( Avg, AvgAnalog );
                        case TraceTypes.MnA:
                            return UmtsRatio( MnA, MnA_Analog );
                        case TraceTypes.Min:
                            return UmtsRatio( Min, MinAnalog );
                    }
                }

                // A TraceType outside the six handled cases yields null, unlike the blank columns,
                // which return string.Empty.
                return null;
            }
        }


        /// <summary>
        /// NoOfAnt and all Pss, Rs and Sss groups from here on are not filled for UMTS rows, and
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
        /// Max, MxA, Avg, MnA, Min and Std, all blank here.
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
        /// empty for this row type.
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
        /// This is the last interface column. The member set must match the scope row and
        /// IDisplayTableRow, or the class does not compile.
        /// </summary>
        public string Sss7StdFormatted
        {
            get { return string.Empty; }
        }

        #endregion IDisplayTableRow Members

        /// <summary>
        /// Uses the same conversion as the scope row. The value is scaled with the evaluation set's
        /// post-processing extrapolation factor while moving from ResultUnitLevel to
        /// DisplayUnitLevel, then formatted for the display unit. Settings are read on every call.
        /// </summary>
        private String ConvertAndFormatLevel( float aValue, NoiseFlag aNoiseFlag )
        {
            IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            float level = JalvanorConverter.ToFloat( aValue, _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.
                ExtrapolationFactorPostprocessing, viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel );
            return JalvanorConverter.ToLevelString( level, viewOptionsModel.DisplayUnitLevel );
        }

        /// <summary>
        /// Builds the Rel text from a value and its Analog partner. GetLevelRatio receives both
        /// levels and the result unit, and its result is turned into decibels with the power-ratio
        /// formula 10·log10. For example, a ratio of 2 gives 10 × 0.30103 = 3.0103, shown as "3.01
        /// dB", and a ratio of 0.5 gives "-3.01 dB".
        /// </summary>
        private String UmtsRatio( float aValue, float aAnalogValue )
        {
            var relativeResult = JalvanorConverter.GetLevelRatio( aValue, aAnalogValue,
                _datasetComplete.DatasetAdorned.ViewOptionsModel.ResultUnitLevel );

            // A ratio of exactly zero would make Math.Log10 return negative infinity, so it is
            // replaced by the fixed text "-999.00 dB". A negative ratio does not take this branch,
            // and Math.Log10 returns NaN for it.
            if ( relativeResult != 0 )
            {
                var value = 10 * Math.Log10(relativeResult);
                // In the custom format "0.00 dB", the space and the letters d and B are copied as
                // literal text. The number is rounded to two decimals and uses the current
                // culture's decimal separator.
                return value.ToString( "0.00 dB"   );
            }

            return "-999.00 dB";
        }
    }
}
