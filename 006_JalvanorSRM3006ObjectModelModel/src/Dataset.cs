namespace Jalvanor.SRM3006.ObjectModel.Model
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
	using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

	/// <summary>
	/// Implements the Dataset in the Datamodel.
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "TBD")]
	public class Dataset : IDataset
	{
		#region constants fields

		/// <summary>
		/// Currently no Subindices defined
		/// </summary>
		private const int NumberSubindices = 0;

		#endregion constants fields

		#region fields

		/// <summary>
		/// The header of the dataset
		/// </summary>
		protected readonly IDatasetHeader _datasetHeader;

		/// <summary>
		/// The DatasetInfo of the dataset
		/// </summary>
		private readonly IDatasetInfo _datasetInfo;

		/// <summary>
		/// Is the Dataset data available.
		/// </summary>
		[NonSerialized]
		private bool _isDatasetDataValid;

		/// <summary>
		/// Fixed at 1.1.0 for every instance and never changed after construction.
		/// </summary>
		private readonly IVersionId _versionID = new VersionId(1, 1, 0);

		#endregion fields

		#region / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		/// <summary>
		/// Constructor interactive measurement
		/// </summary>
		/// <param name="aMeasurementFrame"></param>
		/// <param name="aDatasetInfo"></param>
		public Dataset(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo)
		{
			IMeasurementFrameInfo measurementFrameInfo = aMeasurementFrame.MeasurementFrameInfo;

			// The header is taken from the frame's long dataset header, so the frame and its
			// MeasurementFrameInfo must not be null here.
			_datasetHeader = aMeasurementFrame.MeasurementFrameInfo.DatasetHeaderLong.DatasetHeader;
			// The info object is stored as given, with no copy made.
			_datasetInfo = aDatasetInfo;
			// A live measurement is built from data already in hand, so it always starts out as
			// valid.
			_isDatasetDataValid = true;
		}

		/// <summary>
		/// ALRITRA Constructor
		/// </summary>
		/// <param name="aSubMeasurementAlritra">ALRITRA SubMeasurement</param>
		public Dataset(ISubMeasurementAlritra aSubMeasurementAlritra)
		{
			// The device identity is rebuilt from the fields of the stored record, using the
			// common device name rather than a name read from the record.
			IDeviceInfo deviceInfo = null;

			deviceInfo = new DeviceInfo(CommonStrings.DeviceName,
				aSubMeasurementAlritra.DeviceSerialNumber,
				aSubMeasurementAlritra.DeviceCalibrationDate,
				aSubMeasurementAlritra.DeviceFirmwareVersion);

			// The dataset ID and measurement type both come from the record through the
			// converters, and the subindex count is always zero.
			_datasetHeader = new DatasetHeader(MeasurementTypeConvert.GetDataSetID(aSubMeasurementAlritra.Info),
				deviceInfo,
				MeasurementTypeConvert.GetMeasurementType(aSubMeasurementAlritra.Type),
				NumberSubindices,
				aSubMeasurementAlritra.StoringDate,
				SubMeasurementTypeConvert.GetStoringMode(aSubMeasurementAlritra.StoringMode),
				aSubMeasurementAlritra.VoiceCommentAvailable);

			// no datasetInfo available from ALRITRA
			_datasetInfo = new DatasetInfo(aSubMeasurementAlritra, (Stream)null);
			// Validity is taken from the record, so a stored entry whose data could not be read
			// keeps this flag false.
			_isDatasetDataValid = aSubMeasurementAlritra.IsSubDataValid;
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		#region properties

		/// <summary>
		/// The header of the dataset
		/// </summary>
		public IDatasetHeader DatasetHeader
		{
			get { return _datasetHeader; }
		}

		/// <summary>
		/// The DatasetInfo of the dataset
		/// </summary>
		public IDatasetInfo DatasetInfo
		{
			get { return _datasetInfo; }
		}

		/// <summary>
		/// Is the Dataset data available.
		/// </summary>
		public bool IsDatasetDataValid
		{
			get { return _isDatasetDataValid; }
			// Settable so that callers can mark the data valid or invalid after construction, for
			// example once it has been read in later. The flag is not serialized and reads as
			// false after deserialization.
			set { _isDatasetDataValid = value; }
		}

		/// <summary>
		/// checkVersion of USL-API
		/// if change USL-API, then checkversion must be increase!
		/// </summary>
		public IVersionId VersionID
		{
			// Returned as stored, so every caller shares the same version instance.
			get { return _versionID; }
		}

		#endregion properties
	}

	/// <summary>
	/// Implements the SubMeasurement for all Measurements in the Datamodel.
	/// </summary>
	[Serializable]
	public class SubMeasurement : Dataset, ISubMeasurement
	{
		#region fields

		/// <summary>
		/// Is the SubMeasurement data already read in.
		/// False:if the subMeasurement first must read out from ALRITRA
		/// </summary>
		protected bool _isSubMeasurementRead;

		/// <summary>
		/// MeasurementOverdriven field
		/// </summary>
		protected readonly bool _measurementOverdriven;

		/// <summary>
		/// SetupSpecialized Setup
		/// </summary>
		protected readonly ISetupCommon _setupCommon;

		/// <summary>
		/// TraceCollectionSpecialized TraceCollection
		/// </summary>
		protected readonly ITraceCollection _traceCollection;

		#endregion fields

		#region / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		/// <summary>
		/// Standard constructor Live Measurements
		/// </summary>
		/// <param name="aMeasurementFrame"></param>
		/// <param name="aDatasetInfo"></param>
		/// <param name="aSetupSpecialized"></param>
		/// <param name="aTraceCollectionSpecialized"></param>
		/// <param name="aMeasurementOverdriven"></param>
		public SubMeasurement(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
			ISetupCommon aSetupSpecialized, ITraceCollection aTraceCollectionSpecialized, bool aMeasurementOverdriven)
			: base(aMeasurementFrame, aDatasetInfo)
		{
			// Live data is passed in fully formed, so nothing is left to read from device memory.
			_isSubMeasurementRead = true;
			_measurementOverdriven = aMeasurementOverdriven;
			// Stored as given; the specialised subclasses later cast these back to their own
			// interfaces.
			_setupCommon = aSetupSpecialized;
			_traceCollection = aTraceCollectionSpecialized;
		}

		/// <summary>
		/// Default constructor SubMeasurement
		/// </summary>
		/// <param name="aSubMeasurementAlritra">Creates the SubMeasurement out of the ALRITRA Data</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "TBD")]
		public SubMeasurement(ISubMeasurementAlritra aSubMeasurementAlritra)
			: base(aSubMeasurementAlritra)
		{
			// May be false when only the header part of the record has been loaded so far.
			_isSubMeasurementRead = aSubMeasurementAlritra.IsSubDataReadAlritra;
			_measurementOverdriven = aSubMeasurementAlritra.DataSetOverdriven;
			// The record type decides which setup and trace collection are built. Each case casts
			// the record to its kind-specific interface, so a record whose Type does not match its
			// actual interface throws InvalidCastException.
			MeasurementType type = MeasurementTypeConvert.GetMeasurementType(aSubMeasurementAlritra.Type);
			switch (type)
			{
				case MeasurementType.LevelRecorder:
					// The level recorder trace collection is built from the trace data alone,
					// without the record itself.
					_setupCommon = new SetupLevelRecorder((Database_DeviceMemory.LevelRecorder.Interfaces.ISubMeasurementLevelRecorderAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.LevelRecorder.Interfaces.ITraceCollectionLevelRecorderAlritra traceCollectionLevelRecorderAlritra =
						 ((Database_DeviceMemory.LevelRecorder.Interfaces.ISubMeasurementLevelRecorderAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionLevelRecorder(traceCollectionLevelRecorderAlritra);
					break;

				case MeasurementType.Lte:
					_setupCommon = new SetupLte((Database_DeviceMemory.Lte.Interfaces.ISubMeasurementLteAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Lte.Interfaces.ITraceCollectionLteAlritra traceCollectionLteAlritra =
						((Database_DeviceMemory.Lte.Interfaces.ISubMeasurementLteAlritra)aSubMeasurementAlritra).TraceCollection;
					// Unlike the level recorder case, the LTE trace collection also receives the
					// whole record.
					_traceCollection = new TraceCollectionLte(traceCollectionLteAlritra, (Database_DeviceMemory.Lte.Interfaces.ISubMeasurementLteAlritra)aSubMeasurementAlritra);
					break;

				case MeasurementType.LteTDD:
					// LTE TDD has its own setup class, but it reuses the LTE trace collection
					// type, since the TDD record exposes an LTE trace interface.
					_setupCommon = new SetupLteTDD((Database_DeviceMemory.LteTDD.Interfaces.ISubMeasurementLteTDDAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Lte.Interfaces.ITraceCollectionLteAlritra traceCollectionLteTDDAlritra =
						((Database_DeviceMemory.LteTDD.Interfaces.ISubMeasurementLteTDDAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionLte(traceCollectionLteTDDAlritra,
						(Database_DeviceMemory.LteTDD.Interfaces.ISubMeasurementLteTDDAlritra)aSubMeasurementAlritra);
					break;

				case MeasurementType.N5G:
					_setupCommon = new SetupN5G((Database_DeviceMemory.N5G.Interfaces.ISubMeasurementN5GAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.N5G.Interfaces.ITraceCollectionN5GAlritra traceCollectionN5GAlritra =
					  ((Database_DeviceMemory.N5G.Interfaces.ISubMeasurementN5GAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionN5G(traceCollectionN5GAlritra, (Database_DeviceMemory.N5G.Interfaces.ISubMeasurementN5GAlritra)aSubMeasurementAlritra);
					break;

				case MeasurementType.Safety:
					// Safety and SafetyCon share the SetupSafety class but are cast to different
					// record interfaces.
					_setupCommon = new SetupSafety((Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafetyAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Safety.Interfaces.ITraceCollectionSafetyAlritra traceCollectionSafetyAlritra =
						((Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafetyAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionSafety(traceCollectionSafetyAlritra,
						(Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafetyAlritra)aSubMeasurementAlritra);
					break;

				case MeasurementType.SafetyCon:
					// The continuous safety variant uses its own record interface and its own
					// trace collection class.
					_setupCommon = new SetupSafety((Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafety_ConAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Safety.Interfaces.ITraceCollectionSafety_ConAlritra traceCollectionSafetyConAlritra =
						((Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafety_ConAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionSafetyCon(traceCollectionSafetyConAlritra,
						(Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafety_ConAlritra)aSubMeasurementAlritra);
					break;

				case MeasurementType.Scope:
					_setupCommon = new SetupScope((Database_DeviceMemory.Scope.Interfaces.ISubMeasurementScopeAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Scope.Interfaces.ITraceCollectionScopeAlritra traceCollectionScopeAlritra =
						((Database_DeviceMemory.Scope.Interfaces.ISubMeasurementScopeAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionScope(traceCollectionScopeAlritra, (Database_DeviceMemory.Scope.Interfaces.ISubMeasurementScopeAlritra)aSubMeasurementAlritra);
					break;

				case MeasurementType.Spectrum:
					_setupCommon = new SetupSpectrum((Database_DeviceMemory.Spectrum.Interfaces.ISubMeasurementSpectrumAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Spectrum.Interfaces.ITraceCollectionSpectrumAlritra traceCollectionSpectrumAlritra = ((Database_DeviceMemory.Spectrum.Interfaces.ISubMeasurementSpectrumAlritra)aSubMeasurementAlritra).TraceCollection;
					// Spectrum and UMTS trace collections are built from the trace data only.
					_traceCollection = new TraceCollectionSpectrum(traceCollectionSpectrumAlritra);
					break;

				case MeasurementType.Umts:
					_setupCommon = new SetupUmts((Database_DeviceMemory.Umts.Interfaces.ISubMeasurementUmtsAlritra)aSubMeasurementAlritra);
					Database_DeviceMemory.Umts.Interfaces.ITraceCollectionUmtsAlritra traceCollectionAlritra = ((Database_DeviceMemory.Umts.Interfaces.ISubMeasurementUmtsAlritra)aSubMeasurementAlritra).TraceCollection;
					_traceCollection = new TraceCollectionUmts(traceCollectionAlritra);
					break;

				// For any other measurement type, the setup and trace collection stay null.
				default:
					break;
			}
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		#region properties

		/// <summary>
		/// Is the SubMeasurement data already read in.
		/// False:if the subMeasurement first must read out from ALRITRA
		/// </summary>
		public bool IsSubMeasurementRead
		{
			get { return _isSubMeasurementRead; }
		}

		/// <summary>
		/// MeasurementOverdriven property
		/// </summary>
		public bool MeasurementOverdriven
		{
			get { return _measurementOverdriven; }
		}

		/// <summary>
		/// SetupSpecialized property
		/// </summary>
		public ISetupCommon SetupCommon
		{
			get { return _setupCommon; }
		}

		/// <summary>
		/// TraceCollectionSpecialized property
		/// </summary>
		public ITraceCollection TraceCollection
		{
			get { return _traceCollection; }
		}

		#endregion properties

		#region function

		/// <summary>
		/// Initialize of the SubMeasurement
		/// </summary>
		protected void initializeSubMeasurement()
		{
		}

		#endregion function
	}

	/// <summary>
	/// Implements the SubMeasurementUmts for all Measurements in the Datamodel.
	/// </summary>
	[Serializable]
	public class SubMeasurementUmts : SubMeasurement, ISubMeasurementUmts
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
		public SubMeasurementUmts(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
			ISetupUmts aSetupSpecialized, ITraceCollectionUmts aTraceCollectionSpecialized,
			bool aMeasurementOverdriven)
			: base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
		{
		}

		/// <summary>
		/// ALRITRA Constructor
		/// </summary>
		/// <param name="aSubMeasurementAlritra"></param>
		public SubMeasurementUmts(Database_DeviceMemory.Umts.Interfaces.ISubMeasurementUmtsAlritra aSubMeasurementAlritra)
			: base(aSubMeasurementAlritra)
		{
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		#region properties

		/// <summary>
		/// SetupSpecialized property
		/// </summary>
		public ISetupUmts SetupUmts
		{
			// Throws InvalidCastException if the setup was not built as a UMTS setup, for example
			// when the record type did not map to Umts.
			get { return (ISetupUmts)_setupCommon; }
		}

		/// <summary>
		/// TraceCollectionSpecialized property
		/// </summary>
		public ITraceCollectionUmts TraceCollectionUmts
		{
			// Returns null when the ALRITRA constructor met a type other than Umts, because the cast
			// of a null field succeeds.
			get { return (ITraceCollectionUmts)_traceCollection; }
		}

		#endregion properties
	}

	/// <summary>
	/// Implements the SubMeasurementSafety for all Measurements in the Datamodel.
	/// </summary>
	[Serializable]
	public class SubMeasurementSafety : SubMeasurement, ISubMeasurementSafety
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
		public SubMeasurementSafety(IMeasurementFrame aMeasurementFrame, IDatasetInfo aDatasetInfo,
			ISetupSafety aSetupSpecialized, ITraceCollectionSafety aTraceCollectionSpecialized,
			bool aMeasurementOverdriven)
			: base(aMeasurementFrame, aDatasetInfo, aSetupSpecialized, aTraceCollectionSpecialized, aMeasurementOverdriven)
		{
		}

		/// <summary>
		/// ALRITRA Constructor
		/// </summary>
		/// <param name="aSubMeasurementAlritra"></param>
		public SubMeasurementSafety(Database_DeviceMemory.Safety.Interfaces.ISubMeasurementSafetyAlritra aSubMeasurementAlritra)
			: base(aSubMeasurementAlritra)
		{
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		#region properties

		/// <summary>
		/// SetupSpecialized property
		/// </summary>
		public ISetupSafety SetupSafety
		{
			// Relies on the base constructor having built a safety setup. A SafetyCon record also
			// produces a SetupSafety, so this cast holds for that type too.
			get { return (ISetupSafety)_setupCommon; }
		}

		/// <summary>
		/// TraceCollectionSpecialized property
		/// </summary>
		public ITraceCollectionSafety TraceCollectionSafety
		{
			// Throws InvalidCastException if the trace collection is of another measurement kind.
			get { return (ITraceCollectionSafety)_traceCollection; }
		}

		#endregion properties

	}

	/// <summary>
	/// Implements the TriggerData for all Scope and SpectrumRFAnalyzer Measurements in the Datamodel.
	/// </summary>
	[Serializable]
	public class TriggerData : ITriggerData
	{
		#region fields

		/// <summary>
		/// Defines the TriggerMode
		/// </summary>
		private readonly TriggerMode _triggermode;

		/// <summary>
		/// Defines the TriggerLevel
		/// </summary>
		private readonly float _triggerLevel;

		/// <summary>
		/// Defines the TriggerDelay
		/// </summary>
		private readonly float _triggerDelay;

		/// <summary>
		/// Defines the TriggerEdge
		/// </summary>
		private readonly TriggerEdge _triggerEdge;

		/// <summary>
		/// Defines the TriggerDate
		/// </summary>
		private readonly DateTime _triggerDate;

		/// <summary>
		/// Defines the TimeSpan
		/// </summary>
		private double _timeSpan;

		/// <summary>
		/// Defines the TimeResolution
		/// </summary>
		private double _timeResolution;

		#endregion fields

		#region / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		/// <summary>
		/// Initializes a new instance of the <see cref="TriggerData"/> class.
		/// If the triggerModus is changed, then the attribute of the next mode, could be undefined.
		/// Use only the Attribute, that are used for the mode.
		/// </summary>
		public TriggerData()
		{
			// The neutral state: no trigger, zero values and DateTime.MinValue as the date.
			_triggermode = TriggerMode.NONE;
			_triggerLevel = 0;
			_triggerDelay = 0;
			_triggerEdge = TriggerEdge.NONE;
			_triggerDate = new DateTime();
			_timeSpan = 0;
			_timeResolution = 0;
		}

		/// <summary>
		/// Standard constructor
		/// If he trigger modus is changed, then the attribute of the next mode, could be undefined.
		/// Use only the Attribute, that are used for the mode.
		/// </summary>
		/// <param name="triggerMode">TriggerMode property</param>
		/// <param name="triggerLevel">TriggerLevel property</param>
		/// <param name="triggerDelay">TriggerDelay property</param>
		/// <param name="triggerEdge">TriggerEdge property</param>
		/// <param name="triggerDate">TriggerDate property</param>
		/// <param name="timeSpan">TimeSpan property</param>
		/// <param name="timeResolution">TimeResolution property</param>
		public TriggerData(TriggerMode triggerMode, float triggerLevel, float triggerDelay,
			TriggerEdge triggerEdge, DateTime triggerDate, double timeSpan, double timeResolution)
		{
			// The valid ranges are: delay from -90 to 200 (percent), time span at least 1e-9, and
			// time resolution from 1e-9 to 5400.
			bool valuesValid = true;
			if (!CheckValidTriggerDelay(triggerDelay))
			{
				valuesValid = false;
			}

			if (!CheckValidTimeSpan(timeSpan))
			{
				valuesValid = false;
			}

			if (!CheckValidTimeResolution(timeResolution))
			{
				valuesValid = false;
			}

			if (!valuesValid)
			{
				// Out-of-range values give the same neutral state as the default constructor.
				_triggermode = TriggerMode.NONE;
				_triggerLevel = 0;
				_triggerDelay = 0;
				_triggerEdge = TriggerEdge.NONE;
				_triggerDate = new DateTime();
				_timeSpan = 0;
				_timeResolution = 0;
				return;
			}

			// The arguments are stored as given when all range checks above pass.
			_triggermode = triggerMode;
			_triggerLevel = triggerLevel;
			_triggerDelay = triggerDelay;
			_triggerEdge = triggerEdge;
			_triggerDate = triggerDate;
			_timeSpan = timeSpan;
			_timeResolution = timeResolution;
		}

		#endregion / * * * * * * *   C O N S T R U C T O R S   * * * * * * * /

		#region properties

		/// <summary>
		/// TriggerMode
		/// </summary>
		public TriggerMode Triggermode
		{
			get { return _triggermode; }
		}

		/// <summary>
		/// TriggerLevel
		/// </summary>
		public float TriggerLevel
		{
			get { return _triggerLevel; }
		}

		/// <summary>
		/// TriggerDelay
		/// </summary>
		public float TriggerDelay
		{
			get { return _triggerDelay; }
		}

		/// <summary>
		/// TriggerEdge
		/// </summary>
		public TriggerEdge TriggerEdge
		{
			get { return _triggerEdge; }
		}

		/// <summary>
		/// TriggerDate
		/// </summary>
		public DateTime TriggerDate
		{
			get { return _triggerDate; }
		}

		/// <summary>
		/// TimeSpan
		/// </summary>
		public double TimeSpan
		{
			get { return _timeSpan; }
		}

		/// <summary>
		/// TimeResolution
		/// </summary>
		public double TimeResolution
		{
			get { return _timeResolution; }
		}

		#endregion properties

		#region function

		/// <summary>
		/// Check if triggerDelay is valid
		/// </summary>
		/// <param name="triggerDelay"></param>
		/// <returns>true if it is valid</returns>
		private bool CheckValidTriggerDelay(float triggerDelay)
		{
			bool resultCheck = true;
			//triggerDelay: Min -90%, Max +200%
			if (triggerDelay < -90)
			{
				resultCheck = false;
			}

			if (triggerDelay > 200)
			{
				resultCheck = false;
			}

			return resultCheck;
		}

		/// <summary>
		/// Check if timeSpan is valid
		/// </summary>
		/// <param name="timeSpan"></param>
		/// <returns>true if it is valid</returns>
		private bool CheckValidTimeSpan(double timeSpan)
		{
			bool resultCheck = true;
			// Zero or a negative span fails. For example, 1e-9 passes and 5e-10 fails.
			if (timeSpan < 1e-9)
			{
				resultCheck = false;
			}

			return resultCheck;
		}

		/// <summary>
		/// Check if timeResolution is valid
		/// </summary>
		/// <param name="timeResolution"></param>
		/// <returns>true if it is valid</returns>
		private bool CheckValidTimeResolution(double timeResolution)
		{
			bool resultCheck = true;

			// The lower bound is the same as for the time span. Values above 5400 fail, while 5400
			// itself passes.
			if (timeResolution < 1e-9)
			{
				resultCheck = false;
			}

			if (timeResolution > 5400)
			{
				resultCheck = false;
			}

			return resultCheck;
		}

		/// <summary>
		/// Clone function
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Goes through the full constructor, so the same range checks run again on the copied
			// values.
			return new TriggerData(Triggermode, TriggerLevel,
				TriggerDelay, TriggerEdge, TriggerDate, TimeSpan, TimeResolution);
		}

		/// <summary>
		/// Equals-function. Checks whether two Objects are equal
		/// </summary>
		/// <param name="other">The Object to compare with</param>
		/// <returns>true if equal</returns>
		public bool Equals(ITriggerData other)
		{
			// All seven fields must match exactly. Floats and doubles are compared with ==, so a
			// NaN value never equals anything, not even itself.
			if (other == null)
			{
				return false;
			}

			if (other.Triggermode != Triggermode)
			{
				return false;
			}

			if (other.TriggerLevel != TriggerLevel)
			{
				return false;
			}

			if (other.TriggerDelay != TriggerDelay)
			{
				return false;
			}

			if (other.TriggerEdge != TriggerEdge)
			{
				return false;
			}

			// The DateTime comparison uses ticks only, so two times with the same ticks but a
			// different Kind count as equal.
			if (other.TriggerDate != TriggerDate)
			{
				return false;
			}

			if (other.TimeSpan != TimeSpan)
			{
				return false;
			}

			if (other.TimeResolution != TimeResolution)
			{
				return false;
			}

			return true;
		}

		#endregion function
	}
}
