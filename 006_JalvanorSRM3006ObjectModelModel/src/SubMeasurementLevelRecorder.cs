namespace Jalvanor.SRM3006.ObjectModel.Model
{

	using System;
	using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

	/// <summary>
	/// Implements the SubMeasurement of type LevelRecorder within the Datamodel.
	/// </summary>
	[Serializable]
	public class SubMeasurementLevelRecorder : SubMeasurement, ISubMeasurementLevelRecorder
	{
		#region / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <param name="aMeasurementFrame"></param>
		/// <param name="aDatasetInfo"></param>
		/// <param name="aSetupSpecialized"></param>
		/// <param name="aTraceCollectionSpecialized"></param>
		/// <param name="aMeasurementOverdriven"></param>
		public SubMeasurementLevelRecorder(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
			ISetupLevelRecorder aSetupSpecialized, ITraceCollectionLevelRecorder aTraceCollectionSpecialized,
			bool aMeasurementOverdriven)
			: base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
		{
		}

		/// <summary>
		/// ALRITRA Constructor
		/// </summary>
		/// <param name="aSubMeasurementAlritra"></param>
		public SubMeasurementLevelRecorder(Database_DeviceMemory.LevelRecorder.Interfaces.ISubMeasurementLevelRecorderAlritra aSubMeasurementAlritra)
			: base(aSubMeasurementAlritra)
		{
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /  

		#region properties

		/// <summary>
		/// SetupSpecialized property
		/// </summary>
		public ISetupLevelRecorder SetupLevelRecorder
		{
			// Throws InvalidCastException if the setup is not a level recorder setup. It returns
			// null if the ALRITRA constructor met a type it does not handle.
			get { return (ISetupLevelRecorder)_setupCommon; }
		}

		/// <summary>
		/// TraceCollectionSpecialized property
		/// </summary>
		public ITraceCollectionLevelRecorder TraceCollectionLevelRecorder
		{
			// The cast matches the level recorder branch in the base ALRITRA constructor, which builds
			// a TraceCollectionLevelRecorder from the record's trace data.
			get { return (ITraceCollectionLevelRecorder)_traceCollection; }
		}

		#endregion properties
	}
}
