/*
 * Extends the LTE TDD setup-mode strings with six trace-level values such as sweep counter, sweep
 * time and averaging progress. It uses the same pattern of field-backed string properties with
 * GlobalizedProperty display IDs and no validation. All inherited setup values remain available on
 * the same object.
 */
namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
	#region using
	using SRMUserControls;
	#endregion using

	public class GeneralInfoTraceCommonLteTDD : GeneralInfoSetupModeLteTDD
	{
		#region Private Members
		/// <summary>
		/// As in the base class, each value is an unchecked string that is null until set.
		/// </summary>
		private string _avgProgress;
		private string _df;
		private string _noOfUsedTraces;
		private string _noSAvg;
		private string _sweepCounter;
		private string _sweepTime;
		#endregion Private Members

		#region Public Members
		/// <summary>
		/// SweepCounter and SweepTime are declared before the other properties, even though their
		/// fields are listed last.
		/// </summary>
		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_SweepCounter")]
        public string SweepCounter
		{
			get { return this._sweepCounter; }
			set
			{
				this._sweepCounter = value;
			}
		}

		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_SweepTime")]
        public string SweepTime
		{
			get { return this._sweepTime; }
			set
			{
				this._sweepTime = value;
			}
		}

		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_AvgProgress")]
		public string AvgProgress
		{
			get { return this._avgProgress; }
			set
			{
				this._avgProgress = value;
			}
		}

		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_NoSAvg")]
		public string NoSAvg
		{
			get { return this._noSAvg; }
			set
			{
				this._noSAvg = value;
			}
		}

		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_Df")]
		public string Df
		{
			get { return this._df; }
			set
			{
				this._df = value;
			}
		}

		[GlobalizedProperty(DisplayName = "ID_GeneralInfo_NoOfUsedTraces")]
		public string NoOfUsedTraces
		{
			get { return this._noOfUsedTraces; }
			set
			{
				this._noOfUsedTraces = value;
			}
		}

		#endregion Public Members
	}
}
