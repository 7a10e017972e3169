using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    #region GeneralInfoSetupModeUmts

    /// <summary>
    /// Klasse für die Anzeige von Setup-Parameter von UMTS-XTalk Messung
    /// </summary>
    public class GeneralInfoSetupModeUmts : CModelDataAsStrings
    {
        /// <summary>
        /// All values are preformatted strings; the attribute IDs are resource keys for the display
        /// names in the property grid.
        /// </summary>
        private string _fcent;
        /// <summary>
        /// Zentralfrequenz
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Fcent")]
        public string Fcent
        {
            get { return _fcent; }
            set { _fcent = value; }
        }

        private string _ignoringGaps;
        /// <summary>
        /// Lücken übergehen?
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public string IgnoringGaps
        {
            get { return _ignoringGaps; }
            set { _ignoringGaps = value; }
        }

        /// <summary>
        /// Whether the reduced RBW is used in live mode.
        /// </summary>
        private string _rbwMode;
        /// <summary>
        /// Live Fact. reduced RBW 
        /// </summary>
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
        /// <summary>
        /// Liefert die Mittelungsmethode
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return _averageMethod; }
            set { _averageMethod = value; }
        }

        /// <summary>
        /// Backing field name differs from the AverageTime property; the display key is
        /// ID_GeneralInfo_AverageTime.
        /// </summary>
        private string _timeAvg;
        /// <summary>
        /// Measurement-Time (Seed)
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return _timeAvg; }
            set { _timeAvg = value; }
        }

        private string _numberOfAverages;
        /// <summary>
        /// Liefert die Anzahl der Mittelungen
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return _numberOfAverages; }
            set { _numberOfAverages = value; }
        }

        /// <summary>
        /// Holds the factor of the noise capture method; the method itself is in NoiseCap.
        /// </summary>
        private string _kNoiseCaptFact;
        /// <summary>
        /// Liefert den Faktor K. Noise Capture Method. Off, Factor, dBW
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public string KNoiseCaptFact
        {
            get { return _kNoiseCaptFact; }
            set { _kNoiseCaptFact = value; }
        }

        private string _noiseCap;
        /// <summary>
        /// Liefert ON, OFF, KRN
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoiseCap")]
        public string NoiseCap
        {
            get { return _noiseCap; }
            set { _noiseCap = value; }
        }

        private string _yScaleRef;
        /// <summary>
        /// Liefert den Referenzwert für die Y-Skalierung des Ergebnis-Diagramm
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRef")]
        public string YScaleRef
        {
            get { return _yScaleRef; }
            set { _yScaleRef = value; }
        }

        private string _yScaleRange;
        /// <summary>
        /// Liefert den Range für die Y-Skalierung des Ergebnis-Diagramm
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRange")]
        public string YScaleRange
        {
            get { return _yScaleRange; }
            set { _yScaleRange = value; }
        }
        /// <summary>
        /// Live display condition, one of MIN, MAX or AVG.
        /// </summary>
        private string _dispCond;
        /// <summary>
        /// Liefert den LIVE Modus -> Verwendung der Optimierung : MIN, MAX,AVG
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DispCond")]
        public string DispCond
        {
            get { return _dispCond; }
            set { _dispCond = value; }
        }
        /// <summary>
        /// Detector display mode such as PEAK or QPEAK.
        /// </summary>
        private string _display;
        /// <summary>
        /// Liefert den Anzeigemodus aus der Messung:PEAK, QPEAK, Cisper
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Display")]
        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }
        #region Constructor

        /// <summary>
        /// Parameterless so the object can be created and filled property by property.
        /// </summary>
        public GeneralInfoSetupModeUmts()
        {
        }

        #endregion
    }
    #endregion Constructor

    #region GeneralInfoTraceCommonUmts

    /// <summary>
    /// Klasse für die Anzeige von allgemeinen Trace-Parameter von UMTS-XTalk Messung
    /// </summary>
    public class GeneralInfoTraceCommonUmts : GeneralInfoSetupModeUmts
    {
        private string _sweepCounter;
        /// <summary>
        /// Liefert den Sweepzähler
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_SweepCounter")]
        public string SweepCounter
        {
            get { return _sweepCounter; }
            set { _sweepCounter = value; }
        }

        /// <summary>
        /// Preformatted in milliseconds.
        /// </summary>
        private string _sweepTime;
        /// <summary>
        /// Liefert die Sweepzeit in [ms]
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_SweepTime")]
        public string SweepTime
        {
            get { return _sweepTime; }
            set { _sweepTime = value; }
        }

        /// <summary>
        /// Preformatted percentage of the averaging completed.
        /// </summary>
        private string _avgProgress;
        /// <summary>
        /// Liefert den Fortschritt der Mittelung in [%]
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AvgProgress")]
        public string AvgProgress
        {
            get { return _avgProgress; }
            set { _avgProgress = value; }
        }

        private string _noSAvg;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoSAvg")]
        public string NoSAvg
        {
            get { return _noSAvg; }
            set { _noSAvg = value; }
        }
      
        /// <summary>
        /// Frequency step between trace points.
        /// </summary>
        private string _df;
        /// <summary>
        /// Liefert die Frequenzraster
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Df")]
        public string Df
        {
          get { return _df; }
          set { _df = value; }
        }

        private string _noOfUsedTraces;
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoOfUsedTraces")]
        public string NoOfUsedTraces
        {
            get { return _noOfUsedTraces; }
            set { _noOfUsedTraces = value; }
        }
        #region Constructor

        public GeneralInfoTraceCommonUmts()
        {
        }
        #endregion Constructor
    }

    #endregion
}
