/*
 * Holds five text values for the sweep and averaging details of a trace, on top of everything
 * GeneralInfoSetupModeSafetyEvaluation already carries. Each property pairs a plain backing field
 * with a GlobalizedPropertyAttribute whose DisplayName is a language ID rather than literal label
 * text.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    public class GeneralInfoTraceCommonSafetyEvaluation : GeneralInfoSetupModeSafetyEvaluation
    {
        #region private fields

        private String _sweepCounter;
        private String _sweepTime;
        private String _avgProgress;
        private String _noSAvg;
        private String _noOfUsedTraces;

        #endregion

        #region public properties

        /// <summary>
        /// Values are kept exactly as set; no parsing, range check or null handling happens here,
        /// so any formatting is up to the caller.
        /// </summary>
        [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_SweepCounter")]
        public String SweepCounter
        {
            get { return _sweepCounter; }
            set { _sweepCounter = value; }
        }

        [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_SweepTime")]
        public String SweepTime
        {
            get { return _sweepTime; }
            set { _sweepTime = value; }
        }

        [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AvgProgress")]
        public String AvgProgress
        {
            get { return _avgProgress; }
            set { _avgProgress = value; }
        }

        [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoSAvg")]
        public String NoSAvg
        {
            get { return _noSAvg; }
            set { _noSAvg = value; }
        }

        [SRMUserControls.GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoOfUsedTraces")]
        public String NoOfUsedTraces
        {
            get { return _noOfUsedTraces; }
            set { _noOfUsedTraces = value; }
        }

        #endregion
    }
}
