/*
 * Supplies one summary row, named Total or Analog, to a table through the IDisplayTableRow
 * columns. Each getter is worked out again on every read: it checks the row name, takes the
 * matching statistic from the Umts trace collection row, converts it from the result level unit to
 * the display level unit using the view options of the complete dataset, and formats it as a level
 * string. Total values pass through the postprocessing extrapolation factor. Analog values and
 * both standard deviations are converted with a factor of 1.0f, and Analog values may carry a
 * noise prefix. The Rel column turns Total against Analog into a decibel ratio for the trace type
 * chosen in the additional result set, while the index, frequency and per-signal columns stay
 * blank.
 */
using System;
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    /// <summary>
    /// Display cls: Layer between viewing a dataset crafted for CSV and visualisation
    /// </summary>
    public class DisplayTableSpecialRowUmts : IDisplayTableRow
    {
        /// <summary>
        /// Chooses how the row behaves: only the exact, case-sensitive strings "Total" and "Analog"
        /// make the level columns produce text, and any other name gives an empty string in every
        /// column except Identifier. It must not be null, because every level getter calls
        /// _name.Equals on it.
        /// </summary>
        private string _name;
        /// <summary>
        /// Holds the figures: for each trace type (Act, Max, MxA, Avg, MnA, Min) a Total value and
        /// an Analog value with its noise flag, plus a Total and an Analog standard deviation.
        /// </summary>
        private ITraceCollectionRowUmts _traceCollectionRowUmts;
        /// <summary>
        /// Read on every getter for the view options (result and display level units) and the
        /// evaluation set model (extrapolation factor and chosen trace type). Nothing is cached, so
        /// a unit change shows on the next read without rebuilding the row.
        /// </summary>
        private IDatasetComplete _datasetComplete;

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aTraceCollectionRowUmts"></param>
        /// <param name="aDatasetComplete"></param>
        public DisplayTableSpecialRowUmts(string aName, ITraceCollectionRowUmts aTraceCollectionRowUmts, 
            IDatasetComplete aDatasetComplete)
        {
            // No argument is checked. A null trace row or dataset only fails later, when a level
            // column of a Total or Analog row is read.
            _name = aName;
            _traceCollectionRowUmts = aTraceCollectionRowUmts;
            _datasetComplete = aDatasetComplete;
        }

        #endregion

        #region Public properties

        #region Empty fields before FrequencyStart

        /// <summary>
        /// A summary row has no index, frequency range or resolution bandwidth, so these columns
        /// return string.Empty; only Identifier, which gives back the row name, is filled before
        /// the level columns.
        /// </summary>
        public string Index
        {
            get { return string.Empty; }
        }

        public string Identifier
        {
            get { return _name; }
        }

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

        #endregion

        /// <summary>
        /// Total uses ConvertAndFormatLevel, which applies the extrapolation factor. Analog uses
        /// the non-extrapolated path together with its noise flag, so a reading flagged Low gets a
        /// leading "&lt; ".
        /// </summary>
        public string ActFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel(_traceCollectionRowUmts.ActTotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolatedNF(_traceCollectionRowUmts.ActAnalog,
                        _traceCollectionRowUmts.ActAnalogNF);
                }
                else
                {
                    // Any name other than Total or Analog leaves the column empty.
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Follows the same branching as ActFormatted, reading MaxTotal for Total and MaxAnalog
        /// with MaxAnalogNF for Analog.
        /// </summary>
        public string MaxFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel(_traceCollectionRowUmts.MaxTotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolatedNF(_traceCollectionRowUmts.MaxAnalog,
                        _traceCollectionRowUmts.MaxAnalogNF);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Follows the same branching as ActFormatted; the Analog figures come from the MxA_Analog
        /// and MxA_AnalogNF members.
        /// </summary>
        public string MxAFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel(_traceCollectionRowUmts.MxATotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolatedNF(_traceCollectionRowUmts.MxA_Analog, 
                        _traceCollectionRowUmts.MxA_AnalogNF);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Follows the same branching as ActFormatted, with AvgTotal, AvgAnalog and AvgAnalogNF.
        /// </summary>
        public string AvgFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel(_traceCollectionRowUmts.AvgTotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolatedNF(_traceCollectionRowUmts.AvgAnalog,
                        _traceCollectionRowUmts.AvgAnalogNF);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Follows the same branching as ActFormatted; the Analog figures come from MnA_Analog and
        /// MnA_AnalogNF.
        /// </summary>
        public string MnAFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel(_traceCollectionRowUmts.MnATotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolatedNF(_traceCollectionRowUmts.MnA_Analog,
                        _traceCollectionRowUmts.MnA_AnalogNF);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Follows the same branching as ActFormatted, with MinTotal, MinAnalog and MinAnalogNF.
        /// </summary>
        public string MinFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel(_traceCollectionRowUmts.MinTotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolatedNF(_traceCollectionRowUmts.MinAnalog,
                        _traceCollectionRowUmts.MinAnalogNF);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// There is no SpA figure for either row name, so this column is always blank.
        /// </summary>
        public string SpAFormatted
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Unlike the other statistics, both rows use the non-extrapolated conversion here and no
        /// noise flag is read. The Total standard deviation is therefore not scaled by the
        /// extrapolation factor, and an Analog value never gets the "&lt; " prefix in this column.
        /// </summary>
        public string StdFormatted
        {
            get
            {
                if(_name.Equals("Total"))
                {
                    return ConvertAndFormatLevel_nonExtrapolated(_traceCollectionRowUmts.StdTotal);
                }
                else if (_name.Equals("Analog"))
                {
                    return ConvertAndFormatLevel_nonExtrapolated(_traceCollectionRowUmts.StdAnalog);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Gives this row's level relative to the Analog row in dB. Analog is the reference, so its
        /// value is the fixed text "0.00 dB" and no lookup is done.
        /// </summary>
        public string RelFormatted
        {
            get
            {
                if (_name.Equals("Analog"))
                {
                    return "0.00 dB";
                }
                else if (_name.Equals("Total"))
                {
                    // Only one trace type is compared: the one set in the additional result set of
                    // the evaluation set model. Its Total and Analog values are passed to
                    // UmtsRatio in that order.
                    TraceTypes traceType = _datasetComplete.DatasetAdorned.EvaluationSetModel.
                        AdditionalResultSet.TraceType;
                    switch (traceType)
                    {
                        case TraceTypes.Act:
                            return UmtsRatio(_traceCollectionRowUmts.ActTotal, _traceCollectionRowUmts.ActAnalog);
                        case TraceTypes.Max:
                            return UmtsRatio(_traceCollectionRowUmts.MaxTotal, _traceCollectionRowUmts.MaxAnalog);
                        case TraceTypes.MxA:
                            return UmtsRatio(_traceCollectionRowUmts.MxATotal, _traceCollectionRowUmts.MxA_Analog);
                        case TraceTypes.Avg:
                            return UmtsRatio(_traceCollectionRowUmts.AvgTotal, _traceCollectionRowUmts.AvgAnalog);
                        case TraceTypes.MnA:
                            return UmtsRatio(_traceCollectionRowUmts.MnATotal, _traceCollectionRowUmts.MnA_Analog);
                        case TraceTypes.Min:
                            return UmtsRatio(_traceCollectionRowUmts.MinTotal, _traceCollectionRowUmts.MinAnalog);
                        // A trace type that has no case here leaves Rel empty instead of falling
                        // back to another trace.
                        default:
                            return string.Empty;
                    }
                }
                else
                {
                    // Rows that are neither Analog nor Total have nothing to compare.
                    return string.Empty;
                }
            }
        } 

        #region Umts specific

        /// <summary>
        /// Converts a Total value. The stored float goes to JalvanorConverter.ToFloat together with
        /// the postprocessing extrapolation factor and the result and display level units, and the
        /// result is then rendered as text in the display unit. The view options are read once so
        /// that both calls use the same units.
        /// </summary>
        private string ConvertAndFormatLevel(float aValue)
        {
            // Values for format and unit
            IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;

            float valueConverted = JalvanorConverter.ToFloat(aValue,
                _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.
                    ExtrapolationFactorPostprocessing,
                viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);

            return JalvanorConverter.ToLevelString(valueConverted, viewOptionsModel.DisplayUnitLevel);
        }

        /// <summary>
        /// Does the same conversion as ConvertAndFormatLevel but passes 1.0f where the
        /// postprocessing extrapolation factor would go, so that factor is left out. Analog values
        /// and both standard deviations use this path.
        /// </summary>
        private string ConvertAndFormatLevel_nonExtrapolated(float aValue)
        {
            // Values for format and unit
            IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;

            float valueConverted = JalvanorConverter.ToFloat(aValue,
                1.0f,
                viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);

            return JalvanorConverter.ToLevelString(valueConverted, viewOptionsModel.DisplayUnitLevel);
        }

        /// <summary>
        /// Formats through the non-extrapolated path and puts "&lt; " in front only when the flag
        /// is NoiseFlag.Low; every other flag value returns the plain level text. For example, a
        /// formatted level "12.30" with a Low flag becomes "&lt; 12.30".
        /// </summary>
        private string ConvertAndFormatLevel_nonExtrapolatedNF(float aValue, NoiseFlag aNoiseFlag)
        {
            string value = ConvertAndFormatLevel_nonExtrapolated(aValue);
            if (aNoiseFlag == NoiseFlag.Low)
            {
                value = "< " + value;
            }
            return value;
        }

        /// <summary>
        /// Gets the ratio of the Total value to the Analog value from GetLevelRatio. The raw stored
        /// floats are used, read in the result level unit and not the display unit, and without the
        /// extrapolation factor that the Total column applies. The ratio is then expressed as
        /// 10·log10 with two decimals; the format text " dB" is a literal suffix. For a ratio of
        /// 2.0, 10 × 0.30103 = 3.0103 gives "3.01 dB"; for 0.5 it gives "-3.01 dB".
        /// </summary>
        private string UmtsRatio(float aValue, float aAnalogValue)
        {
            double ratio = JalvanorConverter.GetLevelRatio(aValue, aAnalogValue,_datasetComplete.DatasetAdorned.
                ViewOptionsModel.ResultUnitLevel);
            // Log10 of zero is negative infinity, so a ratio of exactly zero is reported as the
            // fixed text "-999.00 dB" instead.
            if (ratio != 0.0)
            {
                return (10.0 * Math.Log10(ratio)).ToString("0.00 dB");
            }
            else
            {
                return "-999.00 dB";
            }

        }

        #endregion

        #region Empty Fields

        /// <summary>
        /// From here on, every getter returns string.Empty whatever _name holds, so both the Total
        /// and the Analog row show blanks in the antenna, Pss, Rs and Sss columns. These properties
        /// exist to complete IDisplayTableRow, and _traceCollectionRowUmts is not read for any of
        /// them.
        /// </summary>
        public string NoOfAntFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// In the Pss group, all seven statistics from Act to Std are blank for this row.
        /// </summary>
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
        /// In the Rs0 group, every statistic returns string.Empty; giving it a value would need a
        /// source, since the trace collection row is only read for the Total and Analog figures
        /// above.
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

        /// <summary>
        /// The Rs1 group is blank for both row names, like Rs0.
        /// </summary>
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

        /// <summary>
        /// The Rs2 group is blank for both row names.
        /// </summary>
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

        /// <summary>
        /// The Rs3 group is blank for both row names.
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

        /// <summary>
        /// The RsAvg aggregate group stays empty, with no averaging done across the Rs groups.
        /// </summary>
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

        /// <summary>
        /// The RsMax aggregate group stays empty.
        /// </summary>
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

        /// <summary>
        /// The RsSum aggregate group stays empty.
        /// </summary>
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
        /// In the Sss group, all seven statistics are blank for this row.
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

        /// <summary>
        /// The SssMax aggregate group stays empty.
        /// </summary>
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

        /// <summary>
        /// The SssSum aggregate group stays empty.
        /// </summary>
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
        /// Sss0 to Sss7 are per-index groups; each statistic, Act through Std, is blank in all
        /// eight of them.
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

        /// <summary>
        /// Sss1 returns only empty strings, like Sss0.
        /// </summary>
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

        /// <summary>
        /// Sss2 returns only empty strings.
        /// </summary>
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

        /// <summary>
        /// Sss3 returns only empty strings.
        /// </summary>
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

        /// <summary>
        /// Sss4 returns only empty strings.
        /// </summary>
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

        /// <summary>
        /// Sss5 returns only empty strings.
        /// </summary>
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

        /// <summary>
        /// Sss6 returns only empty strings.
        /// </summary>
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

        /// <summary>
        /// Sss7 is the last per-index group; it is blank as well, which ends the columns this row
        /// leaves empty.
        /// </summary>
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
        #endregion

        #endregion
    }
}
