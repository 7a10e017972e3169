/*
 * Holds a dataset's general information as ready-made strings, one private field behind a plain
 * get/set property per item. Each property carries a GlobalizedPropertyAttribute whose DisplayName
 * is an identifier string rather than readable text, and the class derives from GlobalizedObject.
 * This abstract class holds the items shared by every dataset, and derived classes add
 * mode-specific items in the same pattern. Nothing is parsed, converted or checked: whatever
 * string a caller assigns, including null or empty, comes back unchanged. Every field starts as
 * null.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAdornments;

using SRMUserControls;

namespace Jalvanor.SRM3006.Database.Views.GeneralInfoView
{
    /// <summary>
    /// Abstract, so only derived types such as CModelDataAsStrings are created; each of them
    /// inherits every property declared here.
    /// </summary>
    public abstract class CModelDataAsStringsBase :GlobalizedObject
    {
        #region Fields
        //ID
        private string _dataSetID;
 
        //type
        protected string _dataSetType;

        //storing mode
        private string _storingMode;

        //storing date
        private string _storingDate;

        //storing time
        private string _storingTime;

        //overdriven 
        private string _dataSetOverdriven;

        //GPS flag
        private string _gpsFlag;

        //GPS Quality
        private string _gpsQuality;

        //GPS Fix
        private string _gpsFix;

        //Satellites in used
        private string _satellitesInUse;

        //GPS Altitude (m)
        private string _gpsAltitude;

        //GPS Latitude (Degrees)
        private string _gpsLatitude;

        //GPS Longitude (Degrees)
        private string _gpsLongitude;

        //Voice Comment
        private string _voiceCommentAvailable;

        //Text Comment
        private string _textComment;

        //Device serial number
        private string  _deviceSerialNumber;
        
        //Device calibration date
        private string _deviceCalibrationDate;

        //Device firmware version
        private string _deviceFirmwareVersion;

        //Antenna/cable serial number
        private string  _cableSerialNumber;
        
        //Antenna/cable calibration date
        private string _cableCalibrationDate;
 
        //Antenna serial number
        private string  _antennaSerialNumber;

        //Antenna calibration date
        private string _antennacalibrationDate;

        #endregion

        #region Properties
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DataSetID")]   
        public string DataSetID
        {
            get { return _dataSetID; }
            set { _dataSetID = value; }
        }
        /// <summary>
        /// _dataSetType is the only protected field, so derived classes can write it directly and
        /// bypass this setter; both paths share one storage slot.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DataSetType")]   
        public string DataSetType
        {
            get { return _dataSetType; }
            set { _dataSetType = value; }
        }
        /// <summary>
        /// StoreMode is backed by _storingMode; several property names here differ from their field
        /// names, so trace a value by the field it uses.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_StoreMode")]   
        public string StoreMode
        {
            get { return _storingMode; }
            set { _storingMode = value; }
        }
        /// <summary>
        /// Date and Time are kept as two separate strings; nothing joins them or checks their
        /// format, so a caller must keep them consistent.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Date")]   
        public string Date
        {
            get { return _storingDate; }
            set { _storingDate = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Time")]   
        public string Time
        {
            get { return _storingTime; }
            set { _storingTime = value; }
        }
        /// <summary>
        /// Comment is backed by _textComment; whether a voice comment exists is held separately in
        /// VoiceCommentAvailable.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Comment")]   
        public string Comment
        {
            get { return _textComment; }
            set { _textComment = value; }
        }
        /// <summary>
        /// The device, cable and antenna items each pair a serial number with a calibration date,
        /// all as plain strings with no date parsing.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DeviceSerialNumber")]   
        public string DeviceSerialNumber
        {
            get { return _deviceSerialNumber; }
            set { _deviceSerialNumber = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DeviceCalibrationDate")]   
        public string DeviceCalibrationDate
        {
            get { return _deviceCalibrationDate; }
            set { _deviceCalibrationDate = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_DeviceFirmwareVersion")]   
        public string DeviceFirmwareVersion
        {
            get { return _deviceFirmwareVersion; }
            set { _deviceFirmwareVersion = value; }
        }

        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_CableSerialNumber")]   
        public string  CableSerialNumber
        {
            get { return _cableSerialNumber; }
            set { _cableSerialNumber = value; }
        }
        /// <summary>
        /// CableCalibrationDate reads and writes _cableCalibrationDate, which is separate from the
        /// antenna's calibration date below.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_CableCalibrationDate")]   
        public string CableCalibrationDate
        {
            get { return _cableCalibrationDate; }
            set { _cableCalibrationDate = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AntennaSerialNumber")]   
        public string AntennaSerialNumber
        {
            get { return _antennaSerialNumber; }
            set { _antennaSerialNumber = value; }
        }
        /// <summary>
        /// The key writes "calibration" in lower case after "Antenna", unlike the property name;
        /// the lookup uses the key exactly as written.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AntennacalibrationDate")]   
        public string AntennaCalibrationDate
        {
            get { return _antennacalibrationDate; }
            set { _antennacalibrationDate = value; }
        }

        // Release date of antenna model
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_AntennaReleaseDate")]   
        public string AntennaReleaseDate
        {
            // There is no backing field and no setter: the getter always returns an empty string,
            // so an assignment to this property does not compile and every instance reports it as
            // blank.
            get { return ""; }
        }
        
        /// <summary>
        /// Overdriven is backed by _dataSetOverdriven and holds the state as text, not as a
        /// boolean.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_Overdriven")]   
        public string Overdriven
        {
            get { return _dataSetOverdriven; }
            set { _dataSetOverdriven = value; }
        }

        /// <summary>
        /// This key is ID_GpsFlag, without the ID_GeneralInfo_ prefix that the other keys in this
        /// class use.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GpsFlag")]   
        public string GpsFlag
        {
            get { return _gpsFlag; }
            set { _gpsFlag = value; }
        }
        /// <summary>
        /// GPS quality and fix are free text here; no set of allowed values is enforced.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_GpsQuality")]   
        public string GpsQuality
        {
            get { return _gpsQuality; }
            set { _gpsQuality = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_GpsFix")]   
        public string GpsFix
        {
            get { return _gpsFix; }
            set { _gpsFix = value; }
        }
        /// <summary>
        /// GpsSatellitesInUse is backed by _satellitesInUse and holds the count as a string, so a
        /// non-numeric value is accepted.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_GpsSatellitesInUse")]   
        public string GpsSatellitesInUse
        {
            get { return _satellitesInUse; }
            set { _satellitesInUse = value; }
        }
        /// <summary>
        /// Altitude, latitude and longitude are held as text; no unit, sign convention or numeric
        /// range is checked here.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_GpsAltitude")]   
        public string GpsAltitude
        {
            get { return _gpsAltitude; }
            set { _gpsAltitude = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_GpsLatitude")]   
        public string GpsLatitude
        {
            get { return _gpsLatitude; }
            set { _gpsLatitude = value; }
        }
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_GpsLongitude")]   
        public string GpsLongitude
        {
            get { return _gpsLongitude; }
            set { _gpsLongitude = value; }
        }
        /// <summary>
        /// Availability is stored as a string rather than a bool, so any text, including null, can
        /// be stored and returned.
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_GeneralInfo_VoiceCommentAvailable")]   
        public string VoiceCommentAvailable
        {
            get { return _voiceCommentAvailable; }
            set { _voiceCommentAvailable = value; }
        }
        #endregion
    }
}
