/*
 * A plain holder for twenty string values of LTE TDD setup-mode general info. Each read/write
 * property is backed by its own field and tagged with a GlobalizedProperty display ID. The setters
 * do no conversion, validation or change notification, and every value stays null until something
 * sets it. GeneralInfoTraceCommonLteTDD and its subclasses extend this class, so these properties
 * are the first layer of LteTDDGeneralInfo.
 */
namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    #region using
    using SRMUserControls;
    #endregion using

    public class GeneralInfoSetupModeLteTDD : CModelDataAsStrings
    {
        #region Private Members
        /// <summary>
        /// All values are kept as raw strings, exactly as the caller supplies them, including null
        /// or empty.
        /// </summary>
        private string _fcent;
        private string _ignoringGaps;
        private string _rbwMode;
        private string _rbw;
        private string _upDownLinkConfig;
        private string _cellsync;
        private string _cplength;
        private string _noOfSignalsUsed;
        private string _signalsUsed;
        private string _noOfSignalsSelected;
        private string _signalsSelected;
        private string _averageMethod;
        private string _timeAvg;
        private string _numberOfAverages;
        private string _kNoiseCaptFact;
        private string _noiseCap;
        private string _yScaleRef;
        private string _yScaleRange;
        private string _dispCond;
        private string _display;
        #endregion Private Members

        #region Public Members

        /// <summary>
        /// The ID comes in the same ID_ form that LanguagePicker.GetValueForID resolves elsewhere
        /// in the program, and any new property here needs a matching ID.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Fcent")]
        public string Fcent
        {
            get { return this._fcent; }
            set
            {
                this._fcent = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public string IgnoringGaps
        {
            get { return this._ignoringGaps; }
            set
            {
                this._ignoringGaps = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_RbwMode")]
        public string RbwMode
        {
            get { return this._rbwMode; }
            set
            {
                this._rbwMode = value;
            }
        }

        /// <summary>
        /// This ID and several that follow lack the ID_GeneralInfo_ prefix, so a search by that
        /// prefix misses them.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_UpDownLinkConfig")]
        public string UpDownLinkConfig
        {
            get { return this._upDownLinkConfig; }
            set
            {
                this._upDownLinkConfig = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_CellSync")]
        public string CellSync
        {
            get { return this._cellsync; }
            set
            {
                this._cellsync = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_CPLength")]
        public string CPLength
        {
            get { return this._cplength; }
            set
            {
                this._cplength = value;
            }
        }

        /// <summary>
        /// The property name Rbw and its display ID ID_CbwLongform differ, so renaming one does not
        /// rename the other.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_CbwLongform")]
        public string Rbw
        {
            get { return this._rbw; }
            set
            {
                this._rbw = value;
            }
        }

        /// <summary>
        /// The count and the list (Signals) are independent strings, so nothing keeps the count in
        /// step with the list's contents.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_NoOfSignalsUsed")]
        public string NoOfSignalsUsed
        {
            get { return _noOfSignalsUsed; }
            set
            {
                _noOfSignalsUsed = value;
            }
        }

        /// <summary>
        /// The property Signals is backed by _signalsUsed and uses the ID_SignalsUsed display ID.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_SignalsUsed")]
        public string Signals
        {
            get { return this._signalsUsed; }
            set
            {
                this._signalsUsed = value;
            }
        }

        /// <summary>
        /// Like the used pair above, the selected count and the SignalsSelected list are stored
        /// separately and are not checked against each other.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_NoOfSignalsSelected")]
        public string NoOfSignalsSelected
        {
            get { return this._noOfSignalsSelected; }
            set
            {
                this._noOfSignalsSelected = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_SignalsSelected")]
        public string SignalsSelected
        {
            get { return this._signalsSelected; }
            set
            {
                this._signalsSelected = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return this._averageMethod; }
            set
            {
                this._averageMethod = value;
            }
        }

        /// <summary>
        /// AverageTime is backed by _timeAvg.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return this._timeAvg; }
            set
            {
                this._timeAvg = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return this._numberOfAverages; }
            set
            {
                this._numberOfAverages = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public string KNoiseCaptFact
        {
            get { return this._kNoiseCaptFact; }
            set
            {
                this._kNoiseCaptFact = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NoiseCap")]
        public string NoiseCap
        {
            get { return this._noiseCap; }
            set
            {
                this._noiseCap = value;
            }
        }

        /// <summary>
        /// The reference and the range are separate strings, with no combined or numeric form kept.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_YScaleRef")]
        public string YScaleRef
        {
            get { return this._yScaleRef; }
            set
            {
                this._yScaleRef = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_YScaleRange")]
        public string YScaleRange
        {
            get { return this._yScaleRange; }
            set
            {
                this._yScaleRange = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_DispCond")]
        public string DispCond
        {
            get { return this._dispCond; }
            set
            {
                this._dispCond = value;
            }
        }

        /// <summary>
        /// The property Display is backed by _display and carries the ID_GeneralInfo_Display ID.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Display")]
        public string Display
        {
            get { return this._display; }
            set
            {
                this._display = value;
            }
        }

        #endregion Public Members
    }
}
