/*
 * Holds the setup of a UMTS measurement on top of the SetupCommon part: averaging, display type,
 * centre frequency, noise suppression and power correction. One constructor copies the common part
 * from another setup and takes the UMTS values as given. The other reads everything from a UMTS
 * dataset in device memory, with the base constructor reading the common part first. All fields
 * are readonly and no property has a setter, so a constructed setup does not change.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Umts.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Setup of a UMTS measurement.
    /// </summary>
    [Serializable]
    public class SetupUmts : SetupCommon, ISetupUmts
    {
        #region fields

        private readonly IAveragingMethod _averagingMethod;
        /// <summary>
        /// In the device-memory constructor this comes from the dataset's Display value.
        /// </summary>
        private readonly DisplayType _displayType;
        private readonly double _fCent;
        private readonly INoiseSuppression _noiseSuppression;
        private readonly IPowerCorrection _powerCorrection;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupUmts(ISetupCommon aSetupCommon, IAveragingMethod aAveragingMethod, DisplayType aDisplayType, double aFcent,
            INoiseSuppression aNoiseSuppression, IPowerCorrection aPowerCorrection)
            : base(aSetupCommon)
        {
            // The objects passed in are kept by reference, so they are shared with the caller.
            _averagingMethod = aAveragingMethod;
            _displayType = aDisplayType;
            _fCent = aFcent;
            _noiseSuppression = aNoiseSuppression;
            _powerCorrection = aPowerCorrection;
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SetupUmts(ISubMeasurementUmtsAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
            // The dataset's three averaging values (method, number of averages, averaging time)
            // are combined into one AveragingMethod, with the method value first passed through
            // GetAvgMethod.
            _averagingMethod = new AveragingMethod(aSubMeasurementAlritra.AvgMethod.GetAvgMethod(),
                                                   aSubMeasurementAlritra.NumberAverage,
                                                   aSubMeasurementAlritra.TimeAvg);
            _displayType = aSubMeasurementAlritra.Display;
            _fCent = aSubMeasurementAlritra.FrequencyCenter;
            // NoiseCap gives the on/off state and NoiseCapFactor the ratio of the noise
            // suppression.
            _noiseSuppression = new NoiseSuppression(aSubMeasurementAlritra.NoiseCap, aSubMeasurementAlritra.NoiseCapFactor);
            // Power correction is built from the dataset's correction flag and correction factor,
            // the same way as for LTE.
            _powerCorrection = new PowerCorrection(aSubMeasurementAlritra.isCorrectionOn, aSubMeasurementAlritra.CorrectionFactor);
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
        /// Centre frequency
        /// </summary>
        public double Fcent
        {
            get { return _fCent; }
        }

        /// <summary>
        /// Noise suppression
        /// </summary>
        public INoiseSuppression NoiseSuppression
        {
            get { return _noiseSuppression; }
        }

        /// <summary>
        /// Power correction
        /// </summary>
        public IPowerCorrection PowerCorrection
        {
            get { return _powerCorrection; }
        }

        #endregion properties
    }
}
