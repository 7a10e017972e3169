/*
 * Extends the shared general-information strings with two more layers that follow the same get/set
 * pattern. CModelDataAsStrings adds antenna and cable names, measurement range, units, axis,
 * standard and service table. GeneralInfoSetupModeScope builds on it with timing, trigger,
 * frequency, bandwidth, averaging, noise, Y-scale and display settings. An instance of
 * GeneralInfoSetupModeScope therefore exposes every property of all three classes, and each
 * property is tagged with a GlobalizedPropertyAttribute identifier. No property converts,
 * validates or derives anything: values go in and come out as the same string, and each is null
 * until set.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Model.Contracts;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

using Jalvanor.SRM3006.ObjectModel.ModelAdornments;

using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Adds the antenna, cable and measurement description items to the inherited ones. It is not
    /// abstract, so it can be created directly and is also the base of GeneralInfoSetupModeScope.
    /// </summary>
    public class CModelDataAsStrings : CModelDataAsStringsBase
    {
        #region Fields

        //Antenna name
        private string _antennaName;

        //Cable name
        private string _cableName;

        //Measurement Range
        private string _measurementRange;

        //Unit
        private string _unit;

        //World unit
        private string _worldUnit;

        //World unit offset
        private string _worldUnitOffset;

        //Axis
        private string _axis;

        //StandardName
        private string _standardName;

        //Service table name
        private string _serviceTableName;

        #endregion

        #region Properties
        /// <summary>
        /// CableName and AntennaName sit beside the inherited serial numbers and calibration dates;
        /// only the names are stored in this class.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_CableName")]   
        public string CableName
        {
            get { return _cableName; }
            set { _cableName = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AntennaName")]   
        public string AntennaName
        {
            get { return _antennaName; }
            set { _antennaName = value; }
        }

        /// <summary>
        /// The measurement range is one string, not a pair of bounds, so any number or unit
        /// formatting must be done by the code that assigns it.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_MeasurementRange")]   
        public string MeasurementRange
        {
            get { return _measurementRange; }
            set { _measurementRange = value; }
        }
        /// <summary>
        /// Unit, WorldUnit and WorldUnitOffset are three independent strings; none of them is
        /// computed from another here.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Unit")]   
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Axis is free text; no fixed set of axis values is checked.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Axis")]   
        public string Axis
        {
            get { return _axis; }
            set { _axis = value; }
        }
        /// <summary>
        /// StandardName and ServiceTableName are stored as given, with no lookup against any table
        /// or list.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_StandardName")]   
        public string StandardName
        {
            get { return _standardName; }
            set { _standardName = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_ServiceTableName")]   
        public string ServiceTableName
        {
            get { return _serviceTableName; }
            set { _serviceTableName = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_WorldUnit")]   
        public string WorldUnit
        {
            get { return _worldUnit; }
            set { _worldUnit = value; }
        }
        /// <summary>
        /// The offset is kept as text next to WorldUnit; applying it to values is not done by this
        /// class.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_WorldUnitOffset")]
        public string WorldUnitOffset
        {
            get { return _worldUnitOffset; }
            set { _worldUnitOffset = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds the setup-mode settings on top of CModelDataAsStrings and is the last type in this
    /// chain. Like its base, it holds strings only and is not abstract.
    /// </summary>
    public class GeneralInfoSetupModeScope : CModelDataAsStrings
    {
        #region Fields
        //timespan - num
        private string _timeSpan;

        //timeresolution
        private string _timeResolution;

        //num trigger mode
        private string _triggerMode;

        //trigger level
        private string _triggerLevel;

        //trigger delay
        private string _triggerDelay;

        //trigger edge
        private string _triggerEdge;

        //fcnt num
        private string _fcent;

        //ignoring Gaps num
        private string _ignoringGaps;

        //RBW
        private string _rbw;

        //VBW num
        private string _vbw;

        //VBW Mode num
        private string _vbwMode;

        //averageMethod num
        private string _averageMethod;

        //timeAvg num
        private string _timeAvg;

        //number of averages
        private string _numberOfAverages;

        //kNoiseCaptFact num
        private string _kNoiseCaptFact;

        //Noise Cap
        private string _noiseCap;

        //Y scale Ref
        private string _yScaleRef;

        //YScale Range
        private string _yScaleRange;

        //DispCond
        private string _dispCond;

        //Display
        private string _display;

        //Trigger start date
        private string _triggerStartDate;

        //Trigger start time
        private string _triggerStartTime;

        /// <summary>
        /// Status of the trigger mechanism
        /// </summary>
        private string _triggerState;
        #endregion

        #region Properties
        /// <summary>
        /// Inside this class the simple name TimeSpan resolves to this string property, so any code
        /// added here that needs the System.TimeSpan type must write it fully qualified.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TimeSpan")]
        public string TimeSpan
        {
            get { return _timeSpan; }
            set { _timeSpan = value; }
        }
        /// <summary>
        /// TimeResolution and TimeSpan are independent strings; nothing checks that the resolution
        /// fits the span.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TimeResolution")]
        public string TimeResolution
        {
            get { return _timeResolution; }
            set { _timeResolution = value; }
        }
        /// <summary>
        /// The trigger mode, level, delay and edge are stored separately; no property here reads
        /// another, so changing the mode leaves the other three as they were.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TriggerMode")]
        public string TriggerMode
        {
            get { return _triggerMode; }
            set { _triggerMode = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TriggerLevel")]
        public string TriggerLevel
        {
            get { return _triggerLevel; }
            set { _triggerLevel = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TriggerDelay")]
        public string TriggerDelay
        {
            get { return _triggerDelay; }
            set { _triggerDelay = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TriggerEdge")]
        public string TriggerEdge
        {
            get { return _triggerEdge; }
            set { _triggerEdge = value; }
        }

        /// <summary>
        /// Fcent is backed by _fcent; like the other values, it is text with any unit already
        /// included or left out by the caller.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Fcent")]
        public string Fcent
        {
            get { return _fcent; }
            set { _fcent = value; }
        }
        /// <summary>
        /// IgnoringGaps holds the setting as text rather than a bool, so any string is accepted.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_IgnoringGaps")]
        public string IgnoringGaps
        {
            get { return _ignoringGaps; }
            set { _ignoringGaps = value; }
        }
        /// <summary>
        /// Rbw, VbwMode and Vbw are three separate strings; a VBW mode value does not change or
        /// clear the stored Vbw.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Rbw")]
        public string Rbw
        {
            get { return _rbw; }
            set { _rbw = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_VbwMode")]
        public string VbwMode
        {
            get { return _vbwMode; }
            set { _vbwMode = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Vbw")]
        public string Vbw
        {
            get { return _vbw; }
            set { _vbw = value; }
        }
        /// <summary>
        /// AverageMethod, AverageTime and NumberOfAverages are kept independently, and no
        /// consistency between them is enforced here.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageMethod")]
        public string AverageMethod
        {
            get { return _averageMethod; }
            set { _averageMethod = value; }
        }
        /// <summary>
        /// AverageTime is backed by _timeAvg rather than by a field named after the property.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AverageTime")]
        public string AverageTime
        {
            get { return _timeAvg; }
            set { _timeAvg = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NumberOfAverages")]
        public string NumberOfAverages
        {
            get { return _numberOfAverages; }
            set { _numberOfAverages = value; }
        }
        /// <summary>
        /// KNoiseCaptFact and NoiseCap are separate strings; NoiseCap is not derived from the
        /// factor in this class.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_KNoiseCaptFact")]
        public string KNoiseCaptFact
        {
            get { return _kNoiseCaptFact; }
            set { _kNoiseCaptFact = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_NoiseCap")]
        public string NoiseCap
        {
            get { return _noiseCap; }
            set { _noiseCap = value; }
        }
        /// <summary>
        /// The Y-scale reference and range are independent strings; no check ties the range to the
        /// reference.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRef")]
        public string YScaleRef
        {
            get { return _yScaleRef; }
            set { _yScaleRef = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_YScaleRange")]
        public string YScaleRange
        {
            get { return _yScaleRange; }
            set { _yScaleRange = value; }
        }
        /// <summary>
        /// DispCond and Display are stored side by side as given, each readable and writable on its
        /// own.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DispCond")]
        public string DispCond
        {
            get { return _dispCond; }
            set { _dispCond = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Display")]
        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }
        /// <summary>
        /// The trigger start date and time are two strings, like Date and Time in the base class;
        /// nothing joins or checks them.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TriggerStartDate")]
        public string TriggerStartDate
        {
            get { return _triggerStartDate; }
            set { _triggerStartDate = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_TriggerStartTime")]
        public string TriggerStartTime
        {
            get { return _triggerStartTime; }
            set { _triggerStartTime = value; }
        }

        /// <summary>
        /// Uses the key ID_TriggerState, without the ID_GeneralInfo_ prefix of its neighbours, so
        /// its text must be registered under that exact name.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_TriggerState")]
        public string TriggerState
        {
            get { return _triggerState; }
            set { _triggerState = value; }
        }
        
        #endregion
    }
}
