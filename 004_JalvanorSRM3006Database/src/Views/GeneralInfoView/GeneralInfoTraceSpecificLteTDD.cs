/*
 * Adds seven trace-specific strings, such as result type, total and others values with their noise
 * flags, and a value count, on top of the common trace info. The same unvalidated string-property
 * pattern is used. This class is the last level before the empty LteTDDGeneralInfo, so its
 * properties plus the inherited ones make up the full set.
 */
namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    #region using
    using SRMUserControls;
    #endregion using

    public class GeneralInfoTraceSpecificLteTDD : GeneralInfoTraceCommonLteTDD
    {
        #region Private Members
        private string _resultType;
        private string _overdriven;
        private string _totalValue;
        /// <summary>
        /// The noise flags are kept as strings rather than booleans, so any text is accepted.
        /// </summary>
        private string _totalNoiseFlag;
        private string _othersValue;
        private string _othersNoiseFlag;
        private string _numberOfvalues;
        #endregion Private Members

        #region Public Members

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_ResultType")]
        public string ResultType
        {
            get { return this._resultType; }
            set
            {
                this._resultType = value;
            }
        }

        /// <summary>
        /// The property TraceSpecificOverdriven is backed by _overdriven.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TraceSpecificOverdriven")]
        public string TraceSpecificOverdriven
        {
            get { return this._overdriven; }
            set
            {
                this._overdriven = value;
            }
        }

        /// <summary>
        /// Each value has its own noise-flag string, and the two are set independently.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TotalValue")]
        public string TotalValue
        {
            get { return this._totalValue; }
            set
            {
                this._totalValue = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TotalNoiseFlag")]
        public string TotalNoiseFlag
        {
            get { return this._totalNoiseFlag; }
            set
            {
                this._totalNoiseFlag = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_OthersValue")]
        public string OthersValue
        {
            get { return this._othersValue; }
            set
            {
                this._othersValue = value;
            }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_OthersNoiseFlag")]
        public string OthersNoiseFlag
        {
            get { return this._othersNoiseFlag; }
            set
            {
                this._othersNoiseFlag = value;
            }
        }

        /// <summary>
        /// The property TraceSpecificNumberOfValues is backed by _numberOfvalues.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TraceSpecificNumberOfValues")]
        public string TraceSpecificNumberOfValues
        {
            get { return this._numberOfvalues; }
            set
            {
                this._numberOfvalues = value;
            }
        }

        #endregion Public Members
    }
}
