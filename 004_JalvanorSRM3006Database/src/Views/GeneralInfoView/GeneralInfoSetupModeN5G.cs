/*
 * Holds one set of setup-mode values, each stored and returned as a plain string with no parsing,
 * conversion or checks. Every property carries a GlobalizedPropertyAttribute whose DisplayName is
 * an ID key string rather than readable text. The class adds no logic of its own beyond these
 * paired fields and accessors, so any meaning or format of a value is whatever the caller
 * supplied.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    public class GeneralInfoSetupModeN5G : CModelDataAsStrings
    {
        #region members

        /// <summary>
        /// There is one backing field per property, eighteen in all, in the same order as the
        /// properties. None is initialised, so every property returns null until its setter runs,
        /// and any string, including null or empty, is accepted.
        /// </summary>
        private string _fcent;
        private string _ignoringGaps;
        private string _rbwMode;
        private string _scs;
        private string _sensitivity;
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

        #endregion

        #region Interface

        /// <summary>
        /// Most keys carry the ID_GeneralInfo_ prefix. Scs, Sensitivity and the four signal
        /// properties use keys without it, so a search over the prefix alone misses those six.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Fcent")]
        public String Fcent
        {
            get { return _fcent; }
            set { _fcent = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public String IgnoringGaps
        {
            get { return _ignoringGaps; }
            set { _ignoringGaps = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_RbwMode")]
        public String RbwMode
        {
            get { return _rbwMode; }
            set { _rbwMode = value; }
        }

        /// <summary>
        /// The key names the long form of the caption, not the short property name.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_ScsLongform")]
        public String Scs
        {
            get { return _scs; }
            set { _scs = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_Sensitivity")]
        public String Sensitivity
        {
            get { return _sensitivity; }
            set { _sensitivity = value; }
        }

        /// <summary>
        /// Counts are strings too, and nothing ties them to their lists. A count of "2" next to a
        /// SignalsUsed list naming three signals is stored exactly as given.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_NoOfSignalsUsed")]
        public String NoOfSignalsUsed
        {
            get { return _noOfSignalsUsed; }
            set { _noOfSignalsUsed = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_SignalsUsed")]
        public String SignalsUsed
        {
            get { return _signalsUsed; }
            set { _signalsUsed = value; }
        }

        /// <summary>
        /// These are the selected counterparts of the two used-signal properties, with the same
        /// absence of any cross-check between count and list.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_NoOfSignalsSelected")]
        public String NoOfSignalsSelected
        {
            get { return _noOfSignalsSelected; }
            set { _noOfSignalsSelected = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_SignalsSelected")]
        public String SignalsSelected
        {
            get { return _signalsSelected; }
            set { _signalsSelected = value; }

        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public String AverageMethod
        {
            get { return _averageMethod; }
            set { _averageMethod = value; }
        }

        /// <summary>
        /// Backed by _timeAvg, so the property and field names differ; the caption key follows the
        /// property name.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageTime")]
        public String AverageTime
        {
            get { return _timeAvg; }
            set { _timeAvg = value; }
        }

        /// <summary>
        /// Number-like values are kept verbatim, so "10" and "10.0" stay distinct strings and are
        /// never normalised.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public String NumberOfAverages
        {
            get { return _numberOfAverages; }
            set { _numberOfAverages = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public String KNoiseCaptFact
        {
            get { return _kNoiseCaptFact; }
            set { _kNoiseCaptFact = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoiseCap")]
        public String NoiseCap
        {
            get { return _noiseCap; }
            set { _noiseCap = value; }
        }

        /// <summary>
        /// Reference and range are independent strings; nothing checks one against the other.
        /// </summary>
        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRef")]
        public String YScaleRef
        {
            get { return _yScaleRef; }
            set { _yScaleRef = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRange")]
        public String YScaleRange
        {
            get { return _yScaleRange; }
            set { _yScaleRange = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DispCond")]
        public String DispCond
        {
            get { return _dispCond; }
            set { _dispCond = value; }
        }

        [Jalvanor.SRM3006.Windows.Forms.UserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Display")]
        public String Display
        {
            get { return _display; }
            set { _display = value; }
        }

        #endregion
    }
}
