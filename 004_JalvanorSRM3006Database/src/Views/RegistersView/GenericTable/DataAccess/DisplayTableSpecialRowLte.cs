/*
 * Supplies the text for one special summary row of the LTE register table, answering every column
 * that the row interface asks for. The per-signal columns for Pss, Rs0 to Rs3, RsAvg, RsMax, RsSum
 * and Sss all go through SpecialRowValueAsString. That method is given the matching Total value,
 * Analog value and noise flag from the trace collection row, and it chooses by the row name what
 * to show. A row named "Total" formats the total value using the dataset's post-processing
 * extrapolation factor. A row named "Analog" formats the analog value with a fixed factor of 1.0,
 * and only in the signal group that equals FirstDisplayedSignalType. Nothing is cached, so each
 * getter reads the trace row and the view options when it is called, and the common columns and
 * every SSS-MAX, SSS-SUM and SSS-0 to SSS-7 column return an empty string.
 */
using Jalvanor.SRM3006.Database.Services;
using Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces.NumberFormat;
using Jalvanor.SRM3006.ObjectModel.Services.NumberFormat;

namespace Jalvanor.SRM3006.Database.Views.RegistersView.GenericTable.DataAccess
{
    /// <summary>
    /// Row object that the generic table uses like a measurement row. It holds no numbers of its
    /// own, only references to the trace row and dataset it formats from, plus the name and signal
    /// type that steer the formatting.
    /// </summary>
    public class DisplayTableSpecialRowLte : IDisplayTableRow
    {
        /// <summary>
        /// Row label, returned unchanged as Identifier and compared with "Total" and "Analog" in
        /// SpecialRowValueAsString; any other name leaves every per-signal cell empty.
        /// </summary>
        private string _name;

        /// <summary>
        /// Source of all per-signal numbers. Each getter reads its Total, Analog and NF members
        /// again on every call, so the cells follow the trace row's current content without any
        /// refresh in this class.
        /// </summary>
        private ITraceCollectionRowLte _traceCollectionRowLte;

        /// <summary>
        /// Gives access to the view options, which hold the result and display level units, and to
        /// the evaluation set's post-processing descriptor, which supplies the extrapolation factor
        /// for Total cells.
        /// </summary>
        private IDatasetComplete _datasetComplete;

        /// <summary>
        /// Selects the one signal group whose cells carry values on an "Analog" row; every group
        /// passing a different SignalTypes value stays empty on that row. It has no effect on a
        /// "Total" row.
        /// </summary>
        private SignalTypes _firstSignalType;

        /// <summary>
        /// Stores the four arguments as given, without checks. The name must not be null, because
        /// the first per-signal getter calls Equals on it. The trace row is dereferenced only when
        /// a Total or Analog cell is built, and the dataset only when that cell is converted.
        /// </summary>
        public DisplayTableSpecialRowLte(string aName, ITraceCollectionRowLte aTraceCollectionRowLte,
           IDatasetComplete aDatasetComplete, SignalTypes aFirstSignalType)
        {
            _name = aName;
            _traceCollectionRowLte = aTraceCollectionRowLte;
            _datasetComplete = aDatasetComplete;
            _firstSignalType = aFirstSignalType;
        }

        /// <summary>
        /// Lets the owner move the Analog values to another signal group after construction.
        /// Because nothing is cached, the next read of any getter follows the new value.
        /// </summary>
        internal SignalTypes FirstDisplayedSignalType { get { return _firstSignalType; } set { _firstSignalType = value; } }

        #region common properties

        /// <summary>
        /// Special rows carry no index, frequency limits, bandwidth or overall statistics, so each
        /// of these common columns yields an empty cell on both Total and Analog rows.
        /// </summary>
        public string Index
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The only common column with content: the name given to the constructor, for example
        /// "Total" or "Analog".
        /// </summary>
        public string Identifier
        {
            get { return _name; }
        }

        /// <summary>
        /// Empty; the frequency and statistic columns of this region never read the trace row.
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

        public string ActFormatted
        {
            get { return string.Empty; }
        }

        public string MaxFormatted
        {
            get { return string.Empty; }
        }

        public string MxAFormatted
        {
            get { return string.Empty; }
        }

        public string AvgFormatted
        {
            get { return string.Empty; }
        }

        public string MnAFormatted
        {
            get { return string.Empty; }
        }

        public string MinFormatted
        {
            get { return string.Empty; }
        }

        public string SpAFormatted
        {
            get { return string.Empty; }
        }
        
        public string StdFormatted
        {
            get { return string.Empty; }
        }

        public string RelFormatted
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Also empty; everything this row shows lies in the per-signal groups below.
        /// </summary>
        public string NoOfAntFormatted
        {
            get { return string.Empty; }
        }

        #endregion

        #region PSS Properties
        /// <summary>
        /// First of the seven Pss columns. Each one passes the Total and Analog members of one
        /// statistic together with SignalTypes.Pss and the matching noise flag. On a "Total" row it
        /// shows the converted total; on an "Analog" row it shows a value only while
        /// FirstDisplayedSignalType is Pss.
        /// </summary>
        public string PssActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.PssActTotal, _traceCollectionRowLte.PssActAnalog,
                        SignalTypes.Pss, _traceCollectionRowLte.PssActAnalogNF);
            }
        }
        /// <summary>
        /// Same pattern for the Max statistic. The Total, Analog and NF members must all belong to
        /// the same statistic, so that the Total and Analog rows line up under one column.
        /// </summary>
        public string PssMaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.PssMaxTotal, _traceCollectionRowLte.PssMaxAnalog,
                SignalTypes.Pss, _traceCollectionRowLte.PssMaxAnalogNF);
            }
        }
        /// <summary>
        /// The trace row's analog members for this statistic are named PssMxA_Analog and
        /// PssMxA_AnalogNF, with an underscore, unlike the Act and Max members; other groups follow
        /// the same naming for MxA and MnA.
        /// </summary>
        public string PssMxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.PssMxATotal, _traceCollectionRowLte.PssMxA_Analog,
                SignalTypes.Pss, _traceCollectionRowLte.PssMxA_AnalogNF);
            }
        }
        public string PssAvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.PssAvgTotal, _traceCollectionRowLte.PssAvgAnalog,
                SignalTypes.Pss, _traceCollectionRowLte.PssAvgAnalogNF);
            }
        }
        public string PssMnAFormatted
        {
            get
            {
                // The MnA statistic uses the underscore naming as well: PssMnA_Analog and
                // PssMnA_AnalogNF.
                return SpecialRowValueAsString(_traceCollectionRowLte.PssMnATotal, _traceCollectionRowLte.PssMnA_Analog,
                SignalTypes.Pss, _traceCollectionRowLte.PssMnA_AnalogNF);
            }
        }
        public string PssMinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.PssMinTotal, _traceCollectionRowLte.PssMinAnalog,
                SignalTypes.Pss, _traceCollectionRowLte.PssMinAnalogNF);
            }
        }
        /// <summary>
        /// Every per-signal group in this class has the same seven columns, Act, Max, MxA, Avg,
        /// MnA, Min and Std; none has an SpA, Rel or NoOfAnt column.
        /// </summary>
        public string PssStdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.PssStdTotal, _traceCollectionRowLte.PssStdAnalog,
                SignalTypes.Pss, _traceCollectionRowLte.PssStdAnalogNF);
            }
        }
        #endregion

        #region RS0 Properties
        /// <summary>
        /// Rs0 group, the same seven statistics as Pss but keyed by SignalTypes.Rs0. For example,
        /// on an "Analog" row with FirstDisplayedSignalType set to Rs0, these cells show analog
        /// levels while every Pss, Rs1 to Rs3, RsAvg, RsMax, RsSum and Sss cell returns an empty
        /// string.
        /// </summary>
        public string Rs0ActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0ActTotal, _traceCollectionRowLte.Rs0ActAnalog,
                        SignalTypes.Rs0, _traceCollectionRowLte.Rs0ActAnalogNF);
            }
        }
        public string Rs0MaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0MaxTotal, _traceCollectionRowLte.Rs0MaxAnalog,
                SignalTypes.Rs0, _traceCollectionRowLte.Rs0MaxAnalogNF);
            }
        }
        public string Rs0MxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0MxATotal, _traceCollectionRowLte.Rs0MxA_Analog,
                SignalTypes.Rs0, _traceCollectionRowLte.Rs0MxA_AnalogNF);
            }
        }
        public string Rs0AvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0AvgTotal, _traceCollectionRowLte.Rs0AvgAnalog,
                SignalTypes.Rs0, _traceCollectionRowLte.Rs0AvgAnalogNF);
            }
        }
        public string Rs0MnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0MnATotal, _traceCollectionRowLte.Rs0MnA_Analog,
                SignalTypes.Rs0, _traceCollectionRowLte.Rs0MnA_AnalogNF);
            }
        }
        public string Rs0MinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0MinTotal, _traceCollectionRowLte.Rs0MinAnalog,
                SignalTypes.Rs0, _traceCollectionRowLte.Rs0MinAnalogNF);
            }
        }
        public string Rs0StdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs0StdTotal, _traceCollectionRowLte.Rs0StdAnalog,
                SignalTypes.Rs0, _traceCollectionRowLte.Rs0StdAnalogNF);
            }
        }
        #endregion

        #region RS1 Properties
        /// <summary>
        /// Rs1 group, keyed by SignalTypes.Rs1. The signal type passed in each getter must match
        /// its group; otherwise the Analog values would appear under a different
        /// FirstDisplayedSignalType.
        /// </summary>
        public string Rs1ActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1ActTotal, _traceCollectionRowLte.Rs1ActAnalog,
                        SignalTypes.Rs1, _traceCollectionRowLte.Rs1ActAnalogNF);
            }
        }
        public string Rs1MaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1MaxTotal, _traceCollectionRowLte.Rs1MaxAnalog,
                SignalTypes.Rs1, _traceCollectionRowLte.Rs1MaxAnalogNF);
            }
        }
        public string Rs1MxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1MxATotal, _traceCollectionRowLte.Rs1MxA_Analog,
                SignalTypes.Rs1, _traceCollectionRowLte.Rs1MxA_AnalogNF);
            }
        }
        public string Rs1AvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1AvgTotal, _traceCollectionRowLte.Rs1AvgAnalog,
                SignalTypes.Rs1, _traceCollectionRowLte.Rs1AvgAnalogNF);
            }
        }
        public string Rs1MnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1MnATotal, _traceCollectionRowLte.Rs1MnA_Analog,
                SignalTypes.Rs1, _traceCollectionRowLte.Rs1MnA_AnalogNF);
            }
        }
        public string Rs1MinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1MinTotal, _traceCollectionRowLte.Rs1MinAnalog,
                SignalTypes.Rs1, _traceCollectionRowLte.Rs1MinAnalogNF);
            }
        }
        public string Rs1StdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs1StdTotal, _traceCollectionRowLte.Rs1StdAnalog,
                SignalTypes.Rs1, _traceCollectionRowLte.Rs1StdAnalogNF);
            }
        }
        #endregion

        #region RS2 Properties
        /// <summary>
        /// Rs2 group, keyed by SignalTypes.Rs2 and reading the Rs2 members of the trace row for
        /// Total, Analog and noise flag.
        /// </summary>
        public string Rs2ActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2ActTotal, _traceCollectionRowLte.Rs2ActAnalog,
                        SignalTypes.Rs2, _traceCollectionRowLte.Rs2ActAnalogNF);
            }
        }
        public string Rs2MaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2MaxTotal, _traceCollectionRowLte.Rs2MaxAnalog,
                SignalTypes.Rs2, _traceCollectionRowLte.Rs2MaxAnalogNF);
            }
        }
        public string Rs2MxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2MxATotal, _traceCollectionRowLte.Rs2MxA_Analog,
                SignalTypes.Rs2, _traceCollectionRowLte.Rs2MxA_AnalogNF);
            }
        }
        public string Rs2AvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2AvgTotal, _traceCollectionRowLte.Rs2AvgAnalog,
                SignalTypes.Rs2, _traceCollectionRowLte.Rs2AvgAnalogNF);
            }
        }
        public string Rs2MnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2MnATotal, _traceCollectionRowLte.Rs2MnA_Analog,
                SignalTypes.Rs2, _traceCollectionRowLte.Rs2MnA_AnalogNF);
            }
        }
        public string Rs2MinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2MinTotal, _traceCollectionRowLte.Rs2MinAnalog,
                SignalTypes.Rs2, _traceCollectionRowLte.Rs2MinAnalogNF);
            }
        }
        public string Rs2StdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs2StdTotal, _traceCollectionRowLte.Rs2StdAnalog,
                SignalTypes.Rs2, _traceCollectionRowLte.Rs2StdAnalogNF);
            }
        }
        #endregion

        #region RS3 Properties
        /// <summary>
        /// Rs3 group, keyed by SignalTypes.Rs3; on a "Total" row these cells are filled no matter
        /// which signal type is first displayed.
        /// </summary>
        public string Rs3ActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3ActTotal, _traceCollectionRowLte.Rs3ActAnalog,
                        SignalTypes.Rs3, _traceCollectionRowLte.Rs3ActAnalogNF);
            }
        }
        public string Rs3MaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3MaxTotal, _traceCollectionRowLte.Rs3MaxAnalog,
                SignalTypes.Rs3, _traceCollectionRowLte.Rs3MaxAnalogNF);
            }
        }
        public string Rs3MxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3MxATotal, _traceCollectionRowLte.Rs3MxA_Analog,
                SignalTypes.Rs3, _traceCollectionRowLte.Rs3MxA_AnalogNF);
            }
        }
        public string Rs3AvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3AvgTotal, _traceCollectionRowLte.Rs3AvgAnalog,
                SignalTypes.Rs3, _traceCollectionRowLte.Rs3AvgAnalogNF);
            }
        }
        public string Rs3MnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3MnATotal, _traceCollectionRowLte.Rs3MnA_Analog,
                SignalTypes.Rs3, _traceCollectionRowLte.Rs3MnA_AnalogNF);
            }
        }
        public string Rs3MinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3MinTotal, _traceCollectionRowLte.Rs3MinAnalog,
                SignalTypes.Rs3, _traceCollectionRowLte.Rs3MinAnalogNF);
            }
        }
        public string Rs3StdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.Rs3StdTotal, _traceCollectionRowLte.Rs3StdAnalog,
                SignalTypes.Rs3, _traceCollectionRowLte.Rs3StdAnalogNF);
            }
        }
        #endregion

        #region RS-Avg Properties
        /// <summary>
        /// RsAvg group, keyed by SignalTypes.RsAvg. This class does no averaging itself; it only
        /// converts and formats the RsAvg members that the trace row holds.
        /// </summary>
        public string RsAvgActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgActTotal, _traceCollectionRowLte.RsAvgActAnalog,
                        SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgActAnalogNF);
            }
        }
        public string RsAvgMaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgMaxTotal, _traceCollectionRowLte.RsAvgMaxAnalog,
                SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgMaxAnalogNF);
            }
        }
        public string RsAvgMxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgMxATotal, _traceCollectionRowLte.RsAvgMxA_Analog,
                SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgMxA_AnalogNF);
            }
        }
        public string RsAvgAvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgAvgTotal, _traceCollectionRowLte.RsAvgAvgAnalog,
                SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgAvgAnalogNF);
            }
        }
        public string RsAvgMnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgMnATotal, _traceCollectionRowLte.RsAvgMnA_Analog,
                SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgMnA_AnalogNF);
            }
        }
        public string RsAvgMinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgMinTotal, _traceCollectionRowLte.RsAvgMinAnalog,
                SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgMinAnalogNF);
            }
        }
        public string RsAvgStdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsAvgStdTotal, _traceCollectionRowLte.RsAvgStdAnalog,
                SignalTypes.RsAvg, _traceCollectionRowLte.RsAvgStdAnalogNF);
            }
        }
        #endregion

        #region RS-Max Properties
        /// <summary>
        /// RsMax group, keyed by SignalTypes.RsMax; like RsAvg, the combined value comes ready-made
        /// from the trace row.
        /// </summary>
        public string RsMaxActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxActTotal, _traceCollectionRowLte.RsMaxActAnalog,
                        SignalTypes.RsMax, _traceCollectionRowLte.RsMaxActAnalogNF);
            }
        }
        public string RsMaxMaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxMaxTotal, _traceCollectionRowLte.RsMaxMaxAnalog,
                SignalTypes.RsMax, _traceCollectionRowLte.RsMaxMaxAnalogNF);
            }
        }
        public string RsMaxMxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxMxATotal, _traceCollectionRowLte.RsMaxMxA_Analog,
                SignalTypes.RsMax, _traceCollectionRowLte.RsMaxMxA_AnalogNF);
            }
        }
        public string RsMaxAvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxAvgTotal, _traceCollectionRowLte.RsMaxAvgAnalog,
                SignalTypes.RsMax, _traceCollectionRowLte.RsMaxAvgAnalogNF);
            }
        }
        public string RsMaxMnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxMnATotal, _traceCollectionRowLte.RsMaxMnA_Analog,
                SignalTypes.RsMax, _traceCollectionRowLte.RsMaxMnA_AnalogNF);
            }
        }
        public string RsMaxMinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxMinTotal, _traceCollectionRowLte.RsMaxMinAnalog,
                SignalTypes.RsMax, _traceCollectionRowLte.RsMaxMinAnalogNF);
            }
        }
        public string RsMaxStdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsMaxStdTotal, _traceCollectionRowLte.RsMaxStdAnalog,
                SignalTypes.RsMax, _traceCollectionRowLte.RsMaxStdAnalogNF);
            }
        }
        #endregion

        #region RS-Sum Properties
        /// <summary>
        /// RsSum group, keyed by SignalTypes.RsSum and read from the RsSum members of the trace
        /// row.
        /// </summary>
        public string RsSumActFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumActTotal, _traceCollectionRowLte.RsSumActAnalog,
                        SignalTypes.RsSum, _traceCollectionRowLte.RsSumActAnalogNF);
            }
        }
        public string RsSumMaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumMaxTotal, _traceCollectionRowLte.RsSumMaxAnalog,
                SignalTypes.RsSum, _traceCollectionRowLte.RsSumMaxAnalogNF);
            }
        }
        public string RsSumMxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumMxATotal, _traceCollectionRowLte.RsSumMxA_Analog,
                SignalTypes.RsSum, _traceCollectionRowLte.RsSumMxA_AnalogNF);
            }
        }
        public string RsSumAvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumAvgTotal, _traceCollectionRowLte.RsSumAvgAnalog,
                SignalTypes.RsSum, _traceCollectionRowLte.RsSumAvgAnalogNF);
            }
        }
        public string RsSumMnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumMnATotal, _traceCollectionRowLte.RsSumMnA_Analog,
                SignalTypes.RsSum, _traceCollectionRowLte.RsSumMnA_AnalogNF);
            }
        }
        public string RsSumMinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumMinTotal, _traceCollectionRowLte.RsSumMinAnalog,
                SignalTypes.RsSum, _traceCollectionRowLte.RsSumMinAnalogNF);
            }
        }
        public string RsSumStdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.RsSumStdTotal, _traceCollectionRowLte.RsSumStdAnalog,
                SignalTypes.RsSum, _traceCollectionRowLte.RsSumStdAnalogNF);
            }
        }
        #endregion

        #region SSS Properties
        /// <summary>
        /// The Sss group is the last one with values. Its Total cells use the post-processing
        /// extrapolation factor, and its Analog cells appear only when FirstDisplayedSignalType is
        /// Sss.
        /// </summary>
        public string SssActFormatted
        {
            get
            {

                return SpecialRowValueAsString(_traceCollectionRowLte.SssActTotal, _traceCollectionRowLte.SssActAnalog,
                        SignalTypes.Sss, _traceCollectionRowLte.SssActAnalogNF);
            }
        }
        public string SssMaxFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.SssMaxTotal, _traceCollectionRowLte.SssMaxAnalog,
                SignalTypes.Sss, _traceCollectionRowLte.SssMaxAnalogNF);
            }
        }
        public string SssMxAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.SssMxATotal, _traceCollectionRowLte.SssMxA_Analog,
                SignalTypes.Sss, _traceCollectionRowLte.SssMxA_AnalogNF);
            }
        }
        public string SssAvgFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.SssAvgTotal, _traceCollectionRowLte.SssAvgAnalog,
                SignalTypes.Sss, _traceCollectionRowLte.SssAvgAnalogNF);
            }
        }
        public string SssMnAFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.SssMnATotal, _traceCollectionRowLte.SssMnA_Analog,
                SignalTypes.Sss, _traceCollectionRowLte.SssMnA_AnalogNF);
            }
        }
        public string SssMinFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.SssMinTotal, _traceCollectionRowLte.SssMinAnalog,
                SignalTypes.Sss, _traceCollectionRowLte.SssMinAnalogNF);
            }
        }
        public string SssStdFormatted
        {
            get
            {
                return SpecialRowValueAsString(_traceCollectionRowLte.SssStdTotal, _traceCollectionRowLte.SssStdAnalog,
                SignalTypes.Sss, _traceCollectionRowLte.SssStdAnalogNF);
            }
        }
        #endregion




        #region SSS-MAX Properties

        /// <summary>
        /// From here on every group returns an empty string, whatever the row name or
        /// FirstDisplayedSignalType. If FirstDisplayedSignalType matches none of the groups above,
        /// an "Analog" row shows nothing but its Identifier.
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

        #endregion

        #region SSS-SUM Properties

        /// <summary>
        /// SSS-SUM columns are constant empty text and never touch the trace row or the dataset.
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

        #endregion

        #region SSS-0 Properties

        /// <summary>
        /// SSS-0 columns are empty on both special rows.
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

        #endregion

        #region SSS-1 Properties

        /// <summary>
        /// SSS-1 columns, empty like SSS-0.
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

        #endregion

        #region SSS-2 Properties

        /// <summary>
        /// SSS-2 columns, empty on every special row.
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

        #endregion

        #region SSS-3 Properties

        /// <summary>
        /// SSS-3 columns, empty on every special row.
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

        #endregion

        #region SSS-4 Properties

        /// <summary>
        /// SSS-4 columns, empty on every special row.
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

        #endregion

        #region SSS-5 Properties

        /// <summary>
        /// SSS-5 columns, empty on every special row.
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

        #endregion

        #region SSS-6 Properties

        /// <summary>
        /// SSS-6 columns, empty on every special row.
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

        #endregion

        #region SSS-7 Properties

        /// <summary>
        /// SSS-7 is the last group; like the SSS groups before it, each column returns an empty
        /// string.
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

        #region Special rows methods

        /// <summary>
        /// Builds one per-signal cell. The checks run in order: a "Total" name first, then an
        /// "Analog" name combined with a matching signal type, and anything else yields an empty
        /// string. Equals compares ordinally and case-sensitively, so names such as "total" or
        /// "Analog " fall through to empty. Example: on an "Analog" row with
        /// FirstDisplayedSignalType Rs1, Rs1AvgFormatted formats Rs1AvgAnalog, while
        /// Rs2AvgFormatted returns an empty string.
        /// </summary>
        private string SpecialRowValueAsString(float aTotalValue, float aAnalogValue, SignalTypes aSignalType, NoiseFlag aAnalogNoiseFlag)
        {
            // A Total row ignores both aSignalType and the noise flag, so every per-signal group
            // shows its total and never carries the "< " marker.
            if (_name.Equals("Total"))
            {
                return ConvertAndFormatLevel(aTotalValue);
            }
            // Both conditions are needed: the name limits this branch to the Analog row, and the
            // signal type check keeps analog values to one group, the one that
            // FirstDisplayedSignalType names.
            if ((_name.Equals("Analog")) && (aSignalType == _firstSignalType))
            {
                // The analog value is converted with a fixed factor of 1.0 instead of the
                // post-processing extrapolation factor used for totals.
                string ret = ConvertAndFormatLevel_nonExtrapolated(aAnalogValue);
                // Only NoiseFlag.Low adds the marker. Every other flag value shows the bare
                // number.
                if (aAnalogNoiseFlag == NoiseFlag.Low)
                {
                    // Example: if the formatted level is "12.3" and the flag is Low, the cell
                    // reads "< 12.3".
                    ret = "< " + ret;
                }
                return ret;
            }
            // Reached for any name other than "Total" or "Analog", and for an Analog row in a
            // group that is not the first displayed one.
            return string.Empty;
        }

        /// <summary>
        /// Converts a total value from the result level unit to the display level unit, applying
        /// the evaluation set's post-processing extrapolation factor, and then formats the result.
        /// </summary>
        private string ConvertAndFormatLevel(float aValue)
        {
            // Read on every call, so a unit change in the view options appears on the next read of
            // any cell.
            IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // Arguments are the raw value, the extrapolation factor, the unit the value is stored
            // in and the unit to show it in.
            float converted = JalvanorConverter.ToFloat(aValue,
                _datasetComplete.DatasetAdorned.EvaluationSetModel.PostprocessingDescriptor.ExtrapolationFactorPostprocessing,
                viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
            // Formats with the same DisplayUnitLevel that the value was just converted to; the two
            // must stay the same or the text would not match the number.
            return JalvanorConverter.ToLevelString(converted, viewOptionsModel.DisplayUnitLevel);
        }

        /// <summary>
        /// Same conversion as ConvertAndFormatLevel except for the factor, and used only for Analog
        /// cells.
        /// </summary>
        private string ConvertAndFormatLevel_nonExtrapolated(float aValue)
        {
            IViewOptionsModel viewOptionsModel = _datasetComplete.DatasetAdorned.ViewOptionsModel;
            // Fixed factor of 1.0 in place of ExtrapolationFactorPostprocessing; the rest of the
            // call matches ConvertAndFormatLevel.
            float converted = JalvanorConverter.ToFloat(aValue,
                1.0f,
                viewOptionsModel.ResultUnitLevel, viewOptionsModel.DisplayUnitLevel);
            // The noise marker is not added here; SpecialRowValueAsString prefixes it to the
            // string returned.
            return JalvanorConverter.ToLevelString(converted, viewOptionsModel.DisplayUnitLevel);
        }

        #endregion
    }
}
