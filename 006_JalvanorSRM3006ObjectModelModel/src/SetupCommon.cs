using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// The setup that all measurement modes share: measurement range and unit, world unit, axis,
    /// standard, service table, cable, antenna and level axis.
    /// </summary>
    [Serializable]
    public class SetupCommon : ISetupCommon
    {
        #region fields

        private readonly IDevicePartInfo _antennaInfo;
        private readonly AxisDirection _axisDirection;
        private readonly IDevicePartInfo _cableInfo;
        private readonly float _measurementRange;
        private readonly SRMUnit _measurementUnit;
        private readonly string _serviceTableName;
        private readonly string _standardName;
        private readonly WorldUnit _worldUnit;
        private readonly float _worldUnitOffset;
        private readonly IYData _yData;

        #endregion fields

        #region constructors

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="aSetupCommon">setup to copy</param>
        public SetupCommon(ISetupCommon aSetupCommon)
        {
            _antennaInfo = aSetupCommon.AntennaInfo;
            _axisDirection = aSetupCommon.AxisDirection;
            _cableInfo = aSetupCommon.CableInfo;
            _measurementRange = aSetupCommon.MeasurementRange;
            _measurementUnit = aSetupCommon.MeasurementUnit;
            _serviceTableName = aSetupCommon.ServiceTableName;
            _standardName = aSetupCommon.StandardName;
            _worldUnit = aSetupCommon.WorldUnit;
            _worldUnitOffset = aSetupCommon.WorldUnitOffset;
            _yData = aSetupCommon.YData;
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory. Modes without a level axis
        /// setting get an empty one (NaN).
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SetupCommon(ISubMeasurementAlritra aSubMeasurementAlritra)
        {
            _antennaInfo = new DevicePartInfo(aSubMeasurementAlritra.AntennaName,
                                              aSubMeasurementAlritra.AntennaSerialNumber,
                                              aSubMeasurementAlritra.AntennaCalibrationDate);
            _axisDirection = aSubMeasurementAlritra.Axis;
            _cableInfo = new DevicePartInfo(aSubMeasurementAlritra.CableName,
                                            aSubMeasurementAlritra.CableSerialNumber,
                                            aSubMeasurementAlritra.CableCalibrationDate);
            _measurementRange = aSubMeasurementAlritra.MeasurementRange;
            _measurementUnit = aSubMeasurementAlritra.SelectedUnit;
            _serviceTableName = aSubMeasurementAlritra.ServiceName;
            _standardName = aSubMeasurementAlritra.StandardName;
            _worldUnit = aSubMeasurementAlritra.SelectedWorldUnit;
            _worldUnitOffset = aSubMeasurementAlritra.WorldUnitOffset;

            IYDataAlritra yDataAlritra = aSubMeasurementAlritra as IYDataAlritra;
            _yData = yDataAlritra == null
                ? new YData(float.NaN, float.NaN)
                : new YData(yDataAlritra.YRef, yDataAlritra.YRange);
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Antenna used
        /// </summary>
        public IDevicePartInfo AntennaInfo
        {
            get { return _antennaInfo; }
        }

        /// <summary>
        /// Axis of the antenna
        /// </summary>
        public AxisDirection AxisDirection
        {
            get { return _axisDirection; }
        }

        /// <summary>
        /// Cable used
        /// </summary>
        public IDevicePartInfo CableInfo
        {
            get { return _cableInfo; }
        }

        /// <summary>
        /// Measurement range
        /// </summary>
        public float MeasurementRange
        {
            get { return _measurementRange; }
        }

        /// <summary>
        /// Unit of the values
        /// </summary>
        public SRMUnit MeasurementUnit
        {
            get { return _measurementUnit; }
        }

        /// <summary>
        /// Name of the service table
        /// </summary>
        public string ServiceTableName
        {
            get { return _serviceTableName; }
        }

        /// <summary>
        /// Name of the standard
        /// </summary>
        public string StandardName
        {
            get { return _standardName; }
        }

        /// <summary>
        /// World unit
        /// </summary>
        public WorldUnit WorldUnit
        {
            get { return _worldUnit; }
        }

        /// <summary>
        /// Offset of the world unit
        /// </summary>
        public float WorldUnitOffset
        {
            get { return _worldUnitOffset; }
        }

        /// <summary>
        /// Level axis
        /// </summary>
        public IYData YData
        {
            get { return _yData; }
        }

        #endregion properties
    }
}
