/*
 * Defines two view-model classes for general information. One adds nothing to its base type. The
 * other holds twelve string values, each exposed through a property. Every property carries a
 * GlobalizedPropertyAttribute whose DisplayName is a key, so a consumer that reads the globalized
 * property descriptors can show a localized caption beside each value. The info header control
 * reads captions this way. No value is parsed or checked here.
 */
using System.ComponentModel;
using Jalvanor.SRM3006.Database.Models.GeneralInfoModel;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Adds no members, so all behavior comes from GeneralInfoTraceSpecificScope.
    /// </summary>
    public class ScopeGeneralInfo : GeneralInfoTraceSpecificScope
    {
        public ScopeGeneralInfo()
        {
        }
    }

    /// <summary>
    /// Every value is stored exactly as set, including null. The setters here convert nothing,
    /// validate nothing and raise no change notification, so any formatting must happen before
    /// assignment.
    /// </summary>
    public class GeneralInfoSetupModeSafetyEvaluation : CModelDataAsStrings
    {
        /// <summary>
        /// Each backing field stays null until its setter runs.
        /// </summary>
        private string _ignoringGaps;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public string IgnoringGaps
        {
            get { return _ignoringGaps; }
            set { _ignoringGaps = value; }
        }

        private string _rbwMode;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_RbwMode")]
        public string RbwMode
        {
            get { return _rbwMode; }
            set { _rbwMode = value; }
        }

        private string _rbw;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Rbw")]
        public string Rbw
        {
            get { return _rbw; }
            set { _rbw = value; }
        }

        private string _averageMethod;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return _averageMethod; }
            set { _averageMethod = value; }
        }

        /// <summary>
        /// The backing field name differs from the property. The DisplayName key follows the
        /// property name AverageTime, and that is also the name a property descriptor lookup would
        /// use.
        /// </summary>
        private string _timeAvg;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return _timeAvg; }
            set { _timeAvg = value; }
        }

        private string _numberOfAverages;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return _numberOfAverages; }
            set { _numberOfAverages = value; }
        }

        private string _kNoiseCaptFact;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public string KNoiseCaptFact
        {
            get { return _kNoiseCaptFact; }
            set { _kNoiseCaptFact = value; }
        }

        private string _noiseCap;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoiseCap")]
        public string NoiseCap
        {
            get { return _noiseCap; }
            set { _noiseCap = value; }
        }

        private string _yScaleRef;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRef")]
        public string YScaleRef
        {
            get { return _yScaleRef; }
            set { _yScaleRef = value; }
        }

        private string _yScaleRange;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRange")]
        public string YScaleRange
        {
            get { return _yScaleRange; }
            set { _yScaleRange = value; }
        }

        private string _dispCond;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DispCond")]
        public string DispCond
        {
            get { return _dispCond; }
            set { _dispCond = value; }
        }

        private string _display;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Display")]
        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }

    }

}
