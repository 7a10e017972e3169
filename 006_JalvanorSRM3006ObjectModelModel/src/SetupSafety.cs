using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Setup of a safety evaluation (detailed or condensed).
    /// </summary>
    [Serializable]
    public class SetupSafety : SetupCommon, ISetupSafety
    {
        #region fields

        private IAveragingMethod _averagingMethod;
        private DisplayType _displayType;
        private MeasurementResolution _measurementResolution;
        private INoiseSuppression _noiseSuppression;
        private double _rbw;
        private RbwMode _rbwMode;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupSafety(ISetupCommon aSetupCommon, IAveragingMethod aAveragingMethod, DisplayType aDisplayType,
            MeasurementResolution aMeasurementResolution, INoiseSuppression aNoiseSuppression, double aRbw, RbwMode aRbwMode)
            : base(aSetupCommon)
        {
            _averagingMethod = aAveragingMethod;
            _displayType = aDisplayType;
            _measurementResolution = aMeasurementResolution;
            _noiseSuppression = aNoiseSuppression;
            _rbw = aRbw;
            _rbwMode = aRbwMode;
        }

        /// <summary>
        /// Constructor from a safety evaluation read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SetupSafety(ISubMeasurementSafetyAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
            SetFrom(aSubMeasurementAlritra);
        }

        /// <summary>
        /// Constructor from a condensed safety evaluation read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SetupSafety(ISubMeasurementSafety_ConAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
            SetFrom(aSubMeasurementAlritra);
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Averaging
        /// </summary>
        public IAveragingMethod AveragingMethod
        {
            get { return _averagingMethod; }
        }

        /// <summary>
        /// How the device displayed the result
        /// </summary>
        public DisplayType DisplayType
        {
            get { return _displayType; }
        }

        /// <summary>
        /// Detailed or condensed result
        /// </summary>
        public MeasurementResolution MeasurementResolution
        {
            get { return _measurementResolution; }
        }

        /// <summary>
        /// Noise suppression
        /// </summary>
        public INoiseSuppression NoiseSuppression
        {
            get { return _noiseSuppression; }
        }

        /// <summary>
        /// Resolution bandwidth
        /// </summary>
        public double Rbw
        {
            get { return _rbw; }
        }

        /// <summary>
        /// How the resolution bandwidth was chosen
        /// </summary>
        public RbwMode RbwMode
        {
            get { return _rbwMode; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Takes the safety setup over from the device memory
        /// </summary>
        private void SetFrom(ISetupSafetyAlritra aSetupSafetyAlritra)
        {
            _averagingMethod = new AveragingMethod(aSetupSafetyAlritra.AvgMethod.GetAvgMethod(),
                                                   aSetupSafetyAlritra.NumberAverage,
                                                   aSetupSafetyAlritra.TimeAvg);
            _displayType = aSetupSafetyAlritra.Display;
            _measurementResolution = aSetupSafetyAlritra.DisplayCondition;
            _noiseSuppression = new NoiseSuppression(aSetupSafetyAlritra.NoiseCap, aSetupSafetyAlritra.NoiseCapFactor);
            _rbw = aSetupSafetyAlritra.Rbw;
            _rbwMode = aSetupSafetyAlritra.RbwMode;
        }

        #endregion functions
    }
}
