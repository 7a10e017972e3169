/*
 * Holds the general-info values of a safety evaluation condensed measurement as plain strings in
 * three stacked classes: setup-mode settings, values common to all traces, and trace-specific
 * results. SafetyEvaluationCondensedGeneralInfo adds nothing to the last of these. Every property
 * stores and returns its text unchanged, with no parsing, validation or null check, and carries a
 * language ID as its display name through GlobalizedProperty. An instance of the final class
 * therefore exposes 25 such properties on top of whatever CModelDataAsStrings provides.
 */
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Base level with twelve string properties; both derived levels inherit all of them.
    /// </summary>
    public class GeneralInfoSetupModeSafetyEvaluationCondensed : CModelDataAsStrings
    {
        #region Fields

        /// <summary>
        /// Each backing field maps to one property below; most share the property's name, but
        /// AverageTime is backed by _timeAvg.
        /// </summary>
        private string _ignoringGaps;
        private string _rbwMode;
        private string _rbw;
        private string _averageMethod;
        private string _timeAvg;
        private string _numberOfAverages;
        private string _kNoiseCaptFact;
        private string _noiseCap;
        private string _yScaleRef;
        private string _yScaleRange;
        private string _dispCond;
        private string _display;

        #endregion

        #region Properties

        /// <summary>
        /// DisplayName holds a language ID, not visible text. Every ID in these classes is
        /// ID_GeneralInfo_ followed by the property name.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public string IgnoringGaps
        {
            get { return _ignoringGaps; }
            set { _ignoringGaps = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_RbwMode")]
        public string RbwMode
        {
            get { return _rbwMode; }
            set { _rbwMode = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Rbw")]
        public string Rbw
        {
            get { return _rbw; }
            set { _rbw = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return _averageMethod; }
            set { _averageMethod = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return _timeAvg; }
            set { _timeAvg = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return _numberOfAverages; }
            set { _numberOfAverages = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public string KNoiseCaptFact
        {
            get { return _kNoiseCaptFact; }
            set { _kNoiseCaptFact = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NoiseCap")]
        public string NoiseCap
        {
            get { return _noiseCap; }
            set { _noiseCap = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_YScaleRef")]
        public string YScaleRef
        {
            get { return _yScaleRef; }
            set { _yScaleRef = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_YScaleRange")]
        public string YScaleRange
        {
            get { return _yScaleRange; }
            set { _yScaleRange = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_DispCond")]
        public string DispCond
        {
            get { return _dispCond; }
            set { _dispCond = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Display")]
        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }

        #endregion
    }

    /// <summary>
    /// Adds six trace-common values. The same six names and IDs appear on
    /// GeneralInfoTraceCommonSpectrum, but the two classes share no code, so a change to one is not
    /// seen by the other.
    /// </summary>
    public class GeneralInfoTraceCommonSafetyEvaluationCondensed : GeneralInfoSetupModeSafetyEvaluationCondensed
    {
        #region Fields

        private string _avgProgress;
        private string _df;
        private string _noOfUsedTraces;
        private string _noSAvg;
        private string _sweepCounter;
        private string _sweepTime;

        #endregion

        #region Properties

        /// <summary>
        /// Like every property here, the getter returns exactly what was last set, and null until
        /// anything has been set.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_SweepCounter")]
        public string SweepCounter
        {
            get { return _sweepCounter; }
            set { _sweepCounter = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_SweepTime")]
        public string SweepTime
        {
            get { return _sweepTime; }
            set { _sweepTime = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AvgProgress")]
        public string AvgProgress
        {
            get { return _avgProgress; }
            set { _avgProgress = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NoSAvg")]
        public string NoSAvg
        {
            get { return _noSAvg; }
            set { _noSAvg = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Df")]
        public string Df
        {
            get { return _df; }
            set { _df = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NoOfUsedTraces")]
        public string NoOfUsedTraces
        {
            get { return _noOfUsedTraces; }
            set { _noOfUsedTraces = value; }
        }

        #endregion
    }

    /// <summary>
    /// Adds seven trace-specific result values and is the class from which the empty
    /// SafetyEvaluationCondensedGeneralInfo derives.
    /// </summary>
    public class GeneralInfoTraceSpecificSafetyEvaluationCondensed : GeneralInfoTraceCommonSafetyEvaluationCondensed
    {
        #region Fields

        private string _resultType;
        private string _overdriven;
        private string _totalValue;
        private string _totalNoiseFlag;
        private string _othersValue;
        private string _othersNoiseFlag;
        private string _numberOfvalues;

        #endregion

        #region Properties

        /// <summary>
        /// ResultType also appears with the same ID on GeneralInfoTraceSpecificSpectrum, which
        /// belongs to a separate hierarchy.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_ResultType")]
        public string ResultType
        {
            get { return _resultType; }
            set { _resultType = value; }
        }

        /// <summary>
        /// The property and its ID carry the TraceSpecific prefix, while the backing field is
        /// plainly _overdriven.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TraceSpecificOverdriven")]
        public string TraceSpecificOverdriven
        {
            get { return _overdriven; }
            set { _overdriven = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TotalValue")]
        public string TotalValue
        {
            get { return _totalValue; }
            set { _totalValue = value; }
        }

        /// <summary>
        /// The values and noise flags come in Total and Others pairs, and each flag is held as a
        /// string like every other value.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TotalNoiseFlag")]
        public string TotalNoiseFlag
        {
            get { return _totalNoiseFlag; }
            set { _totalNoiseFlag = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_OthersValue")]
        public string OthersValue
        {
            get { return _othersValue; }
            set { _othersValue = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_OthersNoiseFlag")]
        public string OthersNoiseFlag
        {
            get { return _othersNoiseFlag; }
            set { _othersNoiseFlag = value; }
        }

        /// <summary>
        /// Backed by _numberOfvalues; the property and its ID carry the TraceSpecific prefix.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_TraceSpecificNumberOfValues")]
        public string TraceSpecificNumberOfValues
        {
            get { return _numberOfvalues; }
            set { _numberOfvalues = value; }
        }

        #endregion
    }



    /// <summary>
    /// Adds no members; an instance carries all 25 inherited properties.
    /// </summary>
    public class SafetyEvaluationCondensedGeneralInfo : GeneralInfoTraceSpecificSafetyEvaluationCondensed
    {
    }
}
