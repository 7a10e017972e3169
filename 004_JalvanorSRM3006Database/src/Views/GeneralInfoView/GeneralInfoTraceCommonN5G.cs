using SRMUserControls;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Class holding the general information that is common to all traces. The idea is,
    /// that they main view has access to just one instance of that class. So this would 
    /// limit the number of instances that have to be created when a dataset is
    /// requested
    /// </summary>
    public class GeneralInfoTraceCommonN5G : GeneralInfoSetupModeN5G
    {
        /// <summary>
        /// Every value is held as a display-ready string, and the setters store it unchanged. A
        /// field is null until assigned, and nothing in this class resets it, so a value stays
        /// until it is set again.
        /// </summary>
        string _avgProgress;
        /// <summary>
        /// The progress of averaging in percent is reported via the ObjectModel. Values range form 0 
        /// to a maximum value defaulting to 100 (% units)
        /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_AvgProgress"
            )
        ]
        public string AvgProgress
        {
            get { return _avgProgress; }
            set { _avgProgress = value; }
        }

        /// <summary>
        /// Stored exactly as given; no unit or format is applied here.
        /// </summary>
        string _df;
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_Df"
            )
        ]
        public string Df
        {
            get { return _df; }
            set { _df = value; }
        }

        string _noOfUsedTraces;
        /// <summary>
        /// Read ViewDeviceMemoryPresenter.SetHdDetectorsNumberOfUsedTraces(). Retrieved from 
        /// the DatabaseMetaData via the ViewDeviceMemoryPresenter.NotifyDatabaseReady()
        /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_NoOfUsedTraces"
            )
        ]
        public string NoOfUsedTraces
        {
            get { return _noOfUsedTraces; }
            set { _noOfUsedTraces = value; }
        }

        string _noSAvg;
        /// <summary>
        /// The number of aggregatted single sweeps in percent is reported via the ObjectModel
        /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_NoSAvg"
            )
        ]
        public string NoSAvg
        {
            get { return _noSAvg; }
            set { _noSAvg = value; }
        }

        /// <summary>
        /// Kept as text, so no range or overflow check applies to the counter.
        /// </summary>
        string _sweepCounter;
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_SweepCounter"
            )
        ]
        public string SweepCounter
        {
            get { return _sweepCounter; }
            set { _sweepCounter = value; }
        }

        /// <summary>
        /// The string is shown as given; this class does no unit conversion.
        /// </summary>
        string _sweepTime;
        /// <summary>
        /// Sweep time in measurement system units
        /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_SweepTime"
            )
        ]
        public string SweepTime
        {
            get { return _sweepTime; }
            set { _sweepTime = value; }
        }

    }
}
