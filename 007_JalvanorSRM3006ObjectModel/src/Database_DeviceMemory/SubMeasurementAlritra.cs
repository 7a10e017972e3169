/*
 * Base of every mode's sub-measurement. It keeps the read and validity state, the common setup
 * (range, units, axis and the standard, service, cable and antenna names) and the link to the
 * parent measurement. Derived classes supply OwnMeasurementType, CreateNew and ClearTraces. Clone
 * builds an empty instance through CreateNew and copies the base part, and Equals compares it;
 * each mode class then overrides both to add its own fields.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// Base of the sub-measurements of every mode: the general data (MeasurementGeneral), the
    /// common setup and the read state. The mode classes add their setup and trace collection.
    /// </summary>
    [Serializable]
    public abstract class SubMeasurementAlritra : MeasurementGeneral, ISubMeasurementAlritra
    {
        private bool _isSubDataValid;
        private bool _isSubDataRead;
        /// <summary>
        /// A new sub-measurement counts as having a correct frame until something sets this to
        /// false.
        /// </summary>
        private bool _isMeasurementFrameOk = true;
        private float _measurementRange;
        private SRMUnit _selectedUnit;
        private WorldUnit _selectedWorldUnit;
        private float _worldUnitOffset;
        private AxisDirection _axis;
        /// <summary>
        /// The names start empty rather than null, and TrySetName refuses null, so these getters
        /// never return null.
        /// </summary>
        private string _standardName = string.Empty;
        private string _serviceName = string.Empty;
        private string _cableName = string.Empty;
        private string _antennaName = string.Empty;

        /// <summary>
        /// The type starts as the mode of the class.
        /// </summary>
        protected SubMeasurementAlritra(IndexInfoAlritra info, string deviceSerial)
            : base(info, deviceSerial, MeasurementTypeAlritra.Unknown)
        {
            // OwnMeasurementType is an abstract property called here, before the derived
            // constructor body runs. The shown overrides only return a constant, so the Unknown
            // passed above is replaced by the mode of the class.
            Type = OwnMeasurementType;
        }

        /// <summary>
        /// Here the caller gives the type directly, and OwnMeasurementType is not consulted.
        /// </summary>
        protected SubMeasurementAlritra(IndexInfoAlritra info, string deviceSerial, MeasurementTypeAlritra type)
            : base(info, deviceSerial, type)
        {
        }

        #region state

        public abstract MeasurementTypeAlritra OwnMeasurementType { get; }

        public bool IsSubDataReadAlritra
        {
            get { return _isSubDataRead; }
            // Only derived classes can set the read flag alone; outside code changes it only
            // through IsSubDataValid.
            protected set { _isSubDataRead = value; }
        }

        /// <summary>
        /// Setting it also sets IsSubDataReadAlritra: a dataset counts as read once it was parsed
        /// without error.
        /// </summary>
        public bool IsSubDataValid
        {
            get { return _isSubDataValid; }
            set
            {
                _isSubDataValid = value;
                // Setting IsSubDataValid to false clears the read flag as well, so an invalid
                // dataset never stays marked as read.
                _isSubDataRead = value;
            }
        }

        public bool IsMeasurementFrameOk
        {
            get { return _isMeasurementFrameOk; }
            set { _isMeasurementFrameOk = value; }
        }

        /// <summary>
        /// Returns null when there is no Parent or the Parent does not implement
        /// IMeasurementNewAlritra.
        /// </summary>
        public IMeasurementNewAlritra GetParentMeasurement()
        {
            return Parent as IMeasurementNewAlritra;
        }

        public abstract void ClearTraces();

        #endregion

        #region setup common

        public float MeasurementRange
        {
            get { return _measurementRange; }
            set { _measurementRange = value; }
        }

        public SRMUnit SelectedUnit
        {
            get { return _selectedUnit; }
            set { _selectedUnit = value; }
        }

        public WorldUnit SelectedWorldUnit
        {
            get { return _selectedWorldUnit; }
            set { _selectedWorldUnit = value; }
        }

        public float WorldUnitOffset
        {
            get { return _worldUnitOffset; }
            set { _worldUnitOffset = value; }
        }

        public AxisDirection Axis
        {
            get { return _axis; }
            set { _axis = value; }
        }

        public string StandardName
        {
            get { return _standardName; }
        }

        public string ServiceName
        {
            get { return _serviceName; }
        }

        public string CableName
        {
            get { return _cableName; }
        }

        public string AntennaName
        {
            get { return _antennaName; }
        }

        public bool TrySetStandardName(string name)
        {
            return TrySetName(name, ref _standardName);
        }

        public bool TrySetServiceName(string name)
        {
            return TrySetName(name, ref _serviceName);
        }

        public bool TrySetCableName(string name)
        {
            return TrySetName(name, ref _cableName);
        }

        public bool TrySetAntennaName(string name)
        {
            return TrySetName(name, ref _antennaName);
        }

        /// <summary>
        /// Shared by the four name setters through the ref parameter. Null is refused with
        /// ID_NullItem, while an empty string is accepted and stored.
        /// </summary>
        private bool TrySetName(string name, ref string field)
        {
            if (name == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            field = name;
            return true;
        }

        #endregion

        #region miscellaneous

        /// <summary>
        /// Creates an empty sub-measurement of the same class, index and serial for cloning.
        /// </summary>
        protected abstract ISubMeasurementAlritra CreateNew();

        /// <summary>
        /// Copies the general data, the common setup and the state; the mode classes copy their
        /// own parts.
        /// </summary>
        public new virtual object Clone()
        {
            // CreateNew gives an empty instance of the concrete class, so a derived Clone can cast
            // the result to its own type.
            SubMeasurementAlritra clonedItem = (SubMeasurementAlritra)CreateNew();
            clonedItem.Type = Type;
            clonedItem.DataSetId = DataSetId;
            clonedItem.DataSetOverdriven = DataSetOverdriven;
            // Grouped general data is copied through its setters, in the same groups in which the
            // getters expose it.
            clonedItem.SetStoringData(StoringMode, StoringDate);
            clonedItem.SetGpsData(GpsFlag, GpsQuality, GpsFix, GpsSatellitesInUse);
            clonedItem.SetGpsCoordinates(GpsAltitude, GpsLatitude, GpsLongitude);
            clonedItem.GpsDataAvailable = GpsDataAvailable;
            clonedItem.VoiceCommentAvailable = VoiceCommentAvailable;
            clonedItem.SetComment(Comment);
            clonedItem.SetDeviceData(DeviceCalibrationDate, DeviceSerialNumber, DeviceFirmwareVersion);
            clonedItem.SetCablePartInfo(CableCalibrationDate, CableSerialNumber);
            clonedItem.SetAntennaPartInfo(AntennaCalibrationDate, AntennaSerialNumber);
            clonedItem.NumberSubindices = NumberSubindices;
            clonedItem._measurementRange = _measurementRange;
            clonedItem._selectedUnit = _selectedUnit;
            clonedItem._selectedWorldUnit = _selectedWorldUnit;
            clonedItem._worldUnitOffset = _worldUnitOffset;
            clonedItem._axis = _axis;
            clonedItem._standardName = _standardName;
            clonedItem._serviceName = _serviceName;
            clonedItem._cableName = _cableName;
            clonedItem._antennaName = _antennaName;
            // The state flags are copied directly, so a clone of a dataset that was read and valid
            // is itself read and valid.
            clonedItem._isSubDataValid = _isSubDataValid;
            clonedItem._isSubDataRead = _isSubDataRead;
            clonedItem._isMeasurementFrameOk = _isMeasurementFrameOk;
            return clonedItem;
        }

        /// <summary>
        /// Compares the general data and the common setup; the mode classes compare their own
        /// parts.
        /// </summary>
        public virtual bool Equals(ISubMeasurementAlritra other)
        {
            // The general data is compared first, then the mode: two sub-measurements of different
            // modes are never equal, whatever their common setup.
            if (!base.Equals(other))
            {
                return false;
            }
            if (other.OwnMeasurementType != OwnMeasurementType)
            {
                return false;
            }
            // Only the common setup is compared here. The read and validity flags and the frame
            // flag are not part of equality.
            return other.MeasurementRange.Equals(_measurementRange) && other.SelectedUnit.Equals(_selectedUnit) &&
                   other.SelectedWorldUnit.Equals(_selectedWorldUnit) && other.WorldUnitOffset.Equals(_worldUnitOffset) &&
                   other.Axis.Equals(_axis) && other.StandardName == _standardName && other.ServiceName == _serviceName &&
                   other.CableName == _cableName && other.AntennaName == _antennaName;
        }

        #endregion
    }
}
