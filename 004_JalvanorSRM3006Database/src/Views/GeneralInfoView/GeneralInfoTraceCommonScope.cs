using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Provides all common properties for a specific trace.
    /// </summary>
    public class GeneralInfoTraceCommonScope : GeneralInfoSetupModeScope
    {
        /// <summary>
        /// average progess.
        /// </summary>
        private string _avgProgress;
        /// <summary>
        /// frequency step.
        /// </summary>
        private string _df;
        /// <summary>
        /// number of used traces.
        /// </summary>
        private string _noOfUsedTraces;
        /// <summary>
        /// number of averages.
        /// </summary>
        private string _noSAvg;
        /// <summary>
        /// counter for all sweeps.
        /// </summary>
        private string _sweepCounter;
        /// <summary>
        /// average sweep time.
        /// </summary>
        private string _sweepTime;

        /// <summary>
        /// Gets or sets the sweep counter.
        /// </summary>
        /// <value>The sweep counter.</value>
        [GlobalizedPropertyAttribute(DisplayName="ID_GeneralInfo_SweepCounter")]
        public string SweepCounter
        {
            // The value is kept as text, not a number, so the grid shows exactly what was
            // assigned. Nothing here parses or formats it.
            get
            {
                return _sweepCounter;
            }
            set
            {
                // Any string is accepted, including null or empty, with no check. The caller owns
                // the formatting and units.
                _sweepCounter = value;
            }
        }

        /// <summary>
        /// Gets or sets the sweep time.
        /// </summary>
        /// <value>The sweep time.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_SweepTime")]
        public string SweepTime
        {
            get
            {
                return _sweepTime;
            }
            set
            {
                // Stored as given. This class does no conversion to a time value.
                _sweepTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the Avg. progress.
        /// </summary>
        /// <value>The Avg. progress.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AvgProgress")]
        public string AvgProgress
        {
            get
            {
                return _avgProgress;
            }
            set
            {
                // Stored unchanged. No range is enforced, so a progress beyond the averaging count
                // is not caught here.
                _avgProgress = value;
            }
        }

        /// <summary>
        /// Gets or sets the No s avg.
        /// </summary>
        /// <value>The No s avg.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoSAvg")]
        public string NoSAvg
        {
            get
            {
                return _noSAvg;
            }
            set
            {
                // Stored unchanged. Zero, negative or non-numeric text all pass through.
                _noSAvg = value;
            }
        }

        /// <summary>
        /// Gets or sets the df.
        /// </summary>
        /// <value>The df.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Df")]
        public string Df
        {
            get
            {
                return _df;
            }
            set
            {
                // Stored unchanged. The step is text, so any unit must be part of the string if it
                // is to be shown.
                _df = value;
            }
        }

        /// <summary>
        /// Gets or sets the No of used traces.
        /// </summary>
        /// <value>The No of used traces.</value>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoOfUsedTraces")]
        public string NoOfUsedTraces
        {
            get
            {
                return _noOfUsedTraces;
            }
            set
            {
                // Stored unchanged. No link to the other counts is kept, so the values can
                // disagree.
                _noOfUsedTraces = value;
            }
        }   
    }
}
