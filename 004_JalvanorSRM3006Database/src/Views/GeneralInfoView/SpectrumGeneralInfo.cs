/*
 * Holds the general-info values of a spectrum measurement as plain strings in three stacked
 * classes: twelve setup-mode settings, six values common to all traces, and one trace-specific
 * result type. SpectrumGeneralInfo adds nothing further. Each property stores its text unchanged
 * and carries a language ID as its display name through GlobalizedProperty. An instance of the
 * final class therefore exposes 19 such properties beyond those of CModelDataAsStrings.
 */
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// The properties are declared in a different order from their fields, starting with the four
    /// frequency values.
    /// </summary>
    public class GeneralInfoSetupModeSpectrum : CModelDataAsStrings
    {
        #region Fields

        private string _averageMethod;
        private string _averageTime;
        private string _fMax;
        private string _fMin;
        private string _fCent;
        private string _fSpan;
        private string _numberOfAverages;
        private string _rbw;
        private string _vbw;
        private string _vbwMode;
        private string _yScaleRange;
        private string _yScaleRef;

        #endregion

        #region Properties

        /// <summary>
        /// Display IDs are ID_GeneralInfo_ plus the property name, except that Fcent and Fspan are
        /// spelled FCent and FSpan in their IDs.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_FMin")]
        public string FMin
        {
            get { return _fMin; }
            set { _fMin = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_FMax")]
        public string FMax
        {
            get { return _fMax; }
            set { _fMax = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_FCent")]
        public string Fcent
        {
            get { return _fCent; }
            set { _fCent = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_FSpan")]
        public string Fspan
        {
            get { return _fSpan; }
            set { _fSpan = value; }
        }

        /// <summary>
        /// Rbw, AverageTime, NumberOfAverages, YScaleRef, YScaleRange and AverageMethod use the
        /// same IDs as the same-named properties in the safety evaluation condensed classes, but
        /// each hierarchy declares its own copy.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Rbw")]
        public string Rbw
        {
            get { return _rbw; }
            set { _rbw = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return _averageTime; }
            set { _averageTime = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return _numberOfAverages; }
            set { _numberOfAverages = value; }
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

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_VbwMode")]
        public string VbwMode
        {
            get { return _vbwMode; }
            set { _vbwMode = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_Vbw")]
        public string Vbw
        {
            get { return _vbw; }
            set { _vbw = value; }
        }

        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return _averageMethod; }
            set { _averageMethod = value; }
        }

        #endregion
    }

    /// <summary>
    /// Six trace-common values, identical in names and IDs to those of
    /// GeneralInfoTraceCommonSafetyEvaluationCondensed. Each hierarchy derives separately from
    /// CModelDataAsStrings and holds its own copy of these properties.
    /// </summary>
    public class GeneralInfoTraceCommonSpectrum : GeneralInfoSetupModeSpectrum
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
        /// String properties stay null until they are set.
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
    /// Adds only ResultType, the single trace-specific value of a spectrum.
    /// </summary>
    public class GeneralInfoTraceSpecificSpectrum : GeneralInfoTraceCommonSpectrum
    {
        #region Fields

        private string _resultType;

        #endregion

        #region Properties

        /// <summary>
        /// Uses the same ID as ResultType in the safety evaluation condensed hierarchy.
        /// </summary>
        [GlobalizedProperty(DisplayName = "ID_GeneralInfo_ResultType")]
        public string ResultType
        {
            get { return _resultType; }
            set { _resultType = value; }
        }

        #endregion
    }

    /// <summary>
    /// Adds no members; an instance carries all 19 inherited properties.
    /// </summary>
    public class SpectrumGeneralInfo : GeneralInfoTraceSpecificSpectrum
    {
    }
}
