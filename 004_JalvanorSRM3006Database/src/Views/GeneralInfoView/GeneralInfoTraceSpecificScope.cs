using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Provides all common properties for a specific trace.
    /// </summary>
    public class GeneralInfoTraceSpecificScope : GeneralInfoTraceCommonScope
    {
        /// <summary>
        /// result type (E-FIELD, ERMS ...There is also a readable string visible on the GUI)
        /// </summary>
        private string _resultType;

        /// <summary>
        /// level of over-drive.
        /// </summary>
        private string _overdriven;

        /// <summary>
        /// total value.
        /// </summary>
        private string _totalValue;

        /// <summary>
        /// total noise set by thresholds.
        /// </summary>
        private string _totalNoiseFlag;

        /// <summary>
        /// value of other traces (only valid if chart scale lin).
        /// </summary>
        private string _othersValue;

        /// <summary>
        /// noise of other traces set by thresholds.
        /// </summary>
        private string _othersNoiseFlag;

        /// <summary>
        /// number of values to average.
        /// </summary>
        private string _numberOfvalues;

        /// <summary>
        /// Gets or sets the result type.
        /// </summary>
        /// <value>The result type.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_ResultType")]
        public string ResultType
        {
            // Returns the text as set. The grid label comes from the attribute key, not from this
            // value.
            get
            {
                return _resultType;
            }
            set
            {
                // Stored unchanged. No mapping from an internal type to a readable name happens
                // here, so the caller must pass the text to display.
                _resultType = value;
            }
        }


        /// <summary>
        /// Gets or sets the level of over-drive.
        /// </summary>
        /// <value>The over driven.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TraceSpecificOverdriven")]
        public string TraceSpecificOverdriven
        {
            get
            {
                return _overdriven;
            }
            set
            {
                // Stored unchanged. The public name and grid key differ from the private field
                // name, so renaming one does not rename the others.
                _overdriven = value;
            }
        }

        /// <summary>
        /// Gets or sets the total value.
        /// </summary>
        /// <value>The total value.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TotalValue")]
        public string TotalValue
        {
            get
            {
                return _totalValue;
            }
            set
            {
                // Stored unchanged. Null or empty is accepted and shown as given.
                _totalValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the total noise flag.
        /// </summary>
        /// <value>The total noise flag.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TotalNoiseFlag")]
        public string TotalNoiseFlag
        {
            get
            {
                return _totalNoiseFlag;
            }
            set
            {
                // Stored unchanged. The flag is free text, so no fixed set of states is enforced.
                _totalNoiseFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets the others value.
        /// </summary>
        /// <value>The others value.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_OthersValue")]
        public string OthersValue
        {
            get
            {
                // Returns what was set even when it may not apply. This class never checks the
                // chart scale.
                return _othersValue;
            }
            set
            {
                _othersValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the others noise flag.
        /// </summary>
        /// <value>The others noise flag.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_OthersNoiseFlag")]
        public string OthersNoiseFlag
        {
            get
            {
                return _othersNoiseFlag;
            }
            set
            {
                // Stored independently of OthersValue. Setting one never clears or updates the
                // other.
                _othersNoiseFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of values.
        /// </summary>
        /// <value>The number of values.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TraceSpecificNumberOfValues")]
        public string TraceSpecificNumberOfValues
        {
            get
            {
                return _numberOfvalues;
            }
            set
            {              
                // Stored unchanged. This count is kept apart from the inherited NoSAvg, and
                // neither is checked against the other.
                _numberOfvalues = value;
            }
        }
    }
}
