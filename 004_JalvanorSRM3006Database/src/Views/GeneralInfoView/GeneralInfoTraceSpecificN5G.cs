using SRMUserControls;

using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Services.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Class holding the general information that is specific to a measurement trace. The idea is,
    /// that they main view has access to just one instance of that class. This would 
    /// limit the number of instances that have to be created when a dataset is
    /// requested
    /// </summary>
    public class GeneralInfoTraceSpecificN5G : GeneralInfoTraceCommonN5G
    {
        /// <summary>
        /// Adds the per-trace fields to the inherited common ones, so one instance carries both
        /// sets. The result type is held as text rather than as a TraceTypes value.
        /// </summary>
        string _resultType;
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_ResultType"
            )
        ]
        public string ResultType
        {
            get { return _resultType; }
            set { _resultType = value; }
        }

        /// <summary>
        /// Holds the already parsed overdriven text as set by the caller; no parsing or validation
        /// happens in this class.
        /// </summary>
        string _overdriven;
        /// <summary>
        /// Some traces are ValueViolationCapable by nature. The relevant traces are defined in
        /// Jalvanor.SRM3006.ObjectModel.Model.Interfaces.ValueViolationTypeAccess. Such
        /// values are mostly created by the use of a higher count using the SweepCount
        /// feature.
        ///
        /// However, there are differences regarding the way this information is stored. Whilst
        /// for realtime traces this information is stored within a traces ValueViolation
        /// member and its valid member, this information is something within the
        /// DatabaseMetaData.TotalValueViolation traces record identified by the TraceID.
        /// The latter has a string representation Clipping = True/False Overdriven = True/False
        /// which is parsed within the caller (responsible presenter MVP pattern)
        /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_TraceSpecificOverdriven"
            )
        ]
        public string TraceSpecificOverdriven
        {
            get { return _overdriven; }
            set { _overdriven = value;}
        }

        /// <summary>
        /// Each value has its own noise flag, and the two are set separately. Nothing here checks
        /// that a value and its flag belong to the same trace.
        /// </summary>
        string _totalValue;
        /// <summary>
        /// Read also SetupModeGeneralInfo.TotalNoiseFlag
	    /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_TotalValue"
            )
        ]
        public string TotalValue
        {
            get { return _totalValue; }
            set { _totalValue = value; }
        }

        string _totalNoiseFlag;
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_TotalNoiseFlag"
            )
        ]
        public string TotalNoiseFlag
        {
            get { return _totalNoiseFlag; }
            set { _totalNoiseFlag = value; }
        }

        /// <summary>
        /// Same pairing as Total: OthersNoiseFlag belongs with this value but is assigned on its
        /// own.
        /// </summary>
        string _othersValue;
        /// <summary>
        /// Read also SetupModeGeneralInfo.TotalNoiseFlag
	    /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_OthersValue"
            )
        ]        
        public string OthersValue
        {
            get { return _othersValue; }
            set { _othersValue = value; }
        }

        string _othersNoiseFlag;
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_OthersNoiseFlag"
            )
        ]
        public string OthersNoiseFlag
        {
            get { return _othersNoiseFlag; }
            set { _othersNoiseFlag = value; }
        }

        /// <summary>
        /// Kept as a string, so an empty or non-numeric count is accepted unchanged.
        /// </summary>
        string _numberOfvalues;
        /// <summary>
        /// Number of values belonging to this trace within the DB
        /// </summary>
        [GlobalizedProperty(
            DisplayName = "ID_GeneralInfo_TraceSpecificNumberOfValues"
            )
        ]
        public string TraceSpecificNumberOfValues
        {
            get { return _numberOfvalues; }
            set { _numberOfvalues = value; }
        }
    }
}
