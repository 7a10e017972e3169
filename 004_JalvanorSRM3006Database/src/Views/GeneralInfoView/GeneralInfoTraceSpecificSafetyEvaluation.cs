/*
 * Holds trace-specific values for the general information display, on top of the common safety
 * evaluation properties it inherits. Every value is kept as a plain string. Each property returns
 * or stores its backing field with no check or conversion. Its GlobalizedProperty attribute gives
 * a resource ID to use as the display name.
 */
using SRMUserControls;
using System.ComponentModel;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.Database.Views.GeneralInfoView;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView {
	/// <summary>
	/// Class with properties to display the specific tracedata for general information.
	/// </summary>
	public class GeneralInfoTraceSpecificSafetyEvaluation : GeneralInfoTraceCommonSafetyEvaluation {
		#region fields

		/// <summary>
		/// Every field stays null until its setter runs, and nothing in this class formats or
		/// checks what is stored.
		/// </summary>
		string _resultType;
		string _overdriven;
		string _totalValue;
		string _totalNoiseFlag;
		string _othersValue;
		string _othersNoiseFlag;
		string _numberOfvalues;


		#endregion

		#region properties

		/// <summary>
		/// DisplayName holds a resource ID, not the text shown, so renaming an ID here also needs a
		/// matching resource entry.
		/// </summary>
		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_ResultType")]
		public string ResultType {
			get{ return _resultType; }
			set{ _resultType = value; }
		}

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
		/// The count is stored as text like the other values, so a caller must format a number
		/// before assigning it.
		/// </summary>
		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_TraceSpecificNumberOfValues")]
		public string TraceSpecificNumberOfValues
		{
			get { return _numberOfvalues; }
			set { _numberOfvalues = value; }
		}
		#endregion
	}
}
