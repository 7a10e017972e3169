/*
 * Holds general-information values as plain strings in three levels, each extending the previous
 * one: GeneralInfoSetupModeLevel, GeneralInfoTraceCommonLevel and GeneralInfoTraceSpecificLevel.
 * An instance of the trace-specific level therefore exposes every setup-mode and trace-common
 * property as well as its own. Each property is a plain get/set over a private string field, with
 * no parsing, checks or shared state, so callers can fill and read values in any order. Each
 * property carries a GlobalizedProperty attribute whose DisplayName key is "ID_GeneralInfo_"
 * followed by that property's own name.
 */
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{

    /// <summary>
    /// The root level derives from CModelDataAsStrings and keeps every value as text. Whoever sets
    /// a property must format numbers and units themselves, and any string, including null or
    /// empty, is stored exactly as given.
    /// </summary>
    public class GeneralInfoSetupModeLevel : CModelDataAsStrings
    {
        /// <summary>
        /// Backing fields start as null, so every property reads null until it is assigned.
        /// </summary>
        private string _fcent;

        /// <summary>
        /// The DisplayName key follows the pattern used throughout the file, "ID_GeneralInfo_" plus
        /// the property name, here Fcent. A new property should keep the same pattern so its key
        /// lines up with the others.
        /// </summary>
        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_Fcent")]
        public string Fcent
        {
            // The getter returns the instance field directly, so a value set on one instance is
            // never seen by another.
            get { return this._fcent; }
            set { this._fcent = value; }
        }

        private string _ignoringGaps;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public string IgnoringGaps
        {
            get { return this._ignoringGaps; }
            set { this._ignoringGaps = value; }
        }

        private string _rbw;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_Rbw")]
        public string Rbw
        {
            get { return this._rbw; }
            set { this._rbw = value; }
        }

        /// <summary>
        /// _vbw is declared here but exposed by the Vbw property after VbwMode. Declaration order
        /// in source does not change how either field is stored or read.
        /// </summary>
        private string _vbw;
        private string _vbwMode;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_VbwMode")]
        public string VbwMode
        {
            get { return this._vbwMode; }
            set { this._vbwMode = value; }
        }

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_Vbw")]
        public string Vbw
        {
            get { return this._vbw; }
            set { this._vbw = value; }
        }

        private string _averageMethod;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return this._averageMethod; }
            set { this._averageMethod = value; }
        }

        /// <summary>
        /// _timeAvg backs the AverageTime property. The field name differs from the property and
        /// from its DisplayName key, which both use AverageTime.
        /// </summary>
        private string _timeAvg;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return this._timeAvg; }
            set { this._timeAvg = value; }
        }

        private string _numberOfAverages;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return this._numberOfAverages; }
            set { this._numberOfAverages = value; }
        }

        private string _kNoiseCaptFact;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public string KNoiseCaptFact
        {
            get { return this._kNoiseCaptFact; }
            set { this._kNoiseCaptFact = value; }
        }

        private string _noiseCap;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_NoiseCap")]
        public string NoiseCap
        {
            get { return this._noiseCap; }
            set { this._noiseCap = value; }
        }

        private string _yScaleRef;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_YScaleRef")]
        public string YScaleRef
        {
            get { return this._yScaleRef; }
            set { this._yScaleRef = value; }
        }

        private string _yScaleRange;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_YScaleRange")]
        public string YScaleRange
        {
            get { return this._yScaleRange; }
            set { this._yScaleRange = value; }
        }

        private string _dispCond;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_DispCond")]
        public string DispCond
        {
            get { return this._dispCond; }
            set { this._dispCond = value; }
        }

        /// <summary>
        /// _display backs Display, which is declared after RMSavgTime, the same arrangement as the
        /// _vbw/Vbw pair above.
        /// </summary>
        private string _display;
        private string _rmSavgTime;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_RMSavgTime")]
        public string RMSavgTime
        {
            get { return this._rmSavgTime; }
            set { this._rmSavgTime = value; }
        }

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_Display")]
        public string Display
        {
            get { return this._display; }
            set { this._display = value; }
        }
    }

    /// <summary>
    /// The second level inherits all setup-mode properties and adds six more string properties,
    /// from SweepCounter to NoOfUsedTraces.
    /// </summary>
    public class GeneralInfoTraceCommonLevel : GeneralInfoSetupModeLevel
    {
        private string _sweepCounter;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_SweepCounter")]
        public string SweepCounter
        {
            get { return this._sweepCounter; }
            set { this._sweepCounter = value; }
        }

        private string _sweepTime;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_SweepTime")]
        public string SweepTime
        {
            get { return this._sweepTime; }
            set { this._sweepTime = value; }
        }

        /// <summary>
        /// AvgProgress and NoSAvg are stored independently of the inherited AverageMethod,
        /// AverageTime and NumberOfAverages. No property in this file derives its value from
        /// another.
        /// </summary>
        private string _avgProgress;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_AvgProgress")]
        public string AvgProgress
        {
            get { return this._avgProgress; }
            set { this._avgProgress = value; }
        }

        private string _noSAvg;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_NoSAvg")]
        public string NoSAvg
        {
            get { return this._noSAvg; }
            set { this._noSAvg = value; }
        }

        private string _df;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_Df")]
        public string Df
        {
            get { return this._df; }
            set { this._df = value; }
        }

        private string _noOfUsedTraces;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_NoOfUsedTraces")]
        public string NoOfUsedTraces
        {
            get { return this._noOfUsedTraces; }
            set { this._noOfUsedTraces = value; }
        }

    }
    /// <summary>
    /// The most derived level inherits both earlier levels and adds seven properties. Code that
    /// accepts GeneralInfoSetupModeLevel or GeneralInfoTraceCommonLevel can also take an instance
    /// of this class.
    /// </summary>
    public class GeneralInfoTraceSpecificLevel : GeneralInfoTraceCommonLevel
    {
        private string _resultType;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_ResultType")]
        public string ResultType
        {
            get { return this._resultType; }
            set { this._resultType = value; }
        }

        /// <summary>
        /// _overdriven backs TraceSpecificOverdriven. The property and its key carry the
        /// TraceSpecific prefix, while the field does not.
        /// </summary>
        private string _overdriven;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_TraceSpecificOverdriven")]
        public string TraceSpecificOverdriven
        {
            get { return this._overdriven; }
            set { this._overdriven = value; }
        }

        /// <summary>
        /// TotalValue and TotalNoiseFlag, like OthersValue and OthersNoiseFlag below, sit side by
        /// side as value and flag. Nothing here ties a pair together, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private string _totalValue;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_TotalValue")]
        public string TotalValue
        {
            get { return this._totalValue; }
            set { this._totalValue = value; }
        }

        private string _totalNoiseFlag;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_TotalNoiseFlag")]
        public string TotalNoiseFlag
        {
            get { return this._totalNoiseFlag; }
            set { this._totalNoiseFlag = value; }
        }

        private string _othersValue;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_OthersValue")]
        public string OthersValue
        {
            get { return this._othersValue; }
            set { this._othersValue = value; }
        }

        private string _othersNoiseFlag;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_OthersNoiseFlag")]
        public string OthersNoiseFlag
        {
            get { return this._othersNoiseFlag; }
            set { this._othersNoiseFlag = value; }
        }

        /// <summary>
        /// _numberOfvalues backs TraceSpecificNumberOfValues. It is separate from NumberOfAverages
        /// in the setup-mode level, and the two hold independent strings.
        /// </summary>
        private string _numberOfvalues;

        [SRMUserControls.GlobalizedProperty
         (DisplayName = "ID_GeneralInfo_TraceSpecificNumberOfValues")]
        public string TraceSpecificNumberOfValues
        {
            get { return this._numberOfvalues; }
            set { this._numberOfvalues = value; }
        }
    }


}
