/*
 * Holds the setup of an LTE measurement. The common part comes from SetupCommon, either copied
 * from another setup or read from a device-memory dataset. The LTE part is added on top:
 * averaging, cell sync, cyclic prefix length, centre frequency, noise suppression, power
 * correction and resolution bandwidth. Both constructors set every LTE field. Cell sync and cyclic
 * prefix length can still be changed afterwards; every other value stays as it was constructed.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Lte.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Setup of an LTE measurement.
    /// </summary>
    [Serializable]
    public class SetupLte : SetupCommon, ISetupLte
    {
        #region fields

        private readonly IAveragingMethod _averagingMethod;
        /// <summary>
        /// Not readonly, unlike the other fields, because the CellSync setter below writes it; the
        /// same holds for _cpLength.
        /// </summary>
        private CellSync _cellSync;
        private CpLength _cpLength;
        private readonly double _fCent;
        private readonly INoiseSuppression _noiseSuppression;
        private readonly IPowerCorrection _powerCorrection;
        private readonly double _rbw;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupLte(ISetupCommon aSetupCommon, IAveragingMethod aAveragingMethod, CellSync aCellSync, CpLength aCpLength,
            double aFcent, INoiseSuppression aNoiseSuppression, IPowerCorrection aPowerCorrection, double aRbw)
            : base(aSetupCommon)
        {
            // The base copy constructor has already copied the common part. The LTE objects are
            // kept as given, so the averaging, noise suppression and power correction instances
            // are shared with the caller, not copied.
            _averagingMethod = aAveragingMethod;
            _cellSync = aCellSync;
            _cpLength = aCpLength;
            _fCent = aFcent;
            _noiseSuppression = aNoiseSuppression;
            _powerCorrection = aPowerCorrection;
            _rbw = aRbw;
        }

        /// <summary>
        /// Constructor from a dataset read from the device memory
        /// </summary>
        /// <param name="aSubMeasurementAlritra">dataset read from the device memory</param>
        public SetupLte(ISubMeasurementLteAlritra aSubMeasurementAlritra)
            : base(aSubMeasurementAlritra)
        {
            // The dataset keeps averaging as three separate values: method, number of averages and
            // averaging time. They are combined into one AveragingMethod, with the method value
            // first passed through GetAvgMethod.
            _averagingMethod = new AveragingMethod(aSubMeasurementAlritra.AvgMethod.GetAvgMethod(),
                                                   aSubMeasurementAlritra.NumberAverage,
                                                   aSubMeasurementAlritra.TimeAvg);
            _cellSync = aSubMeasurementAlritra.CellSync;
            _cpLength = aSubMeasurementAlritra.CpLength;
            _fCent = aSubMeasurementAlritra.FrequencyCenter;
            // NoiseCap becomes the on/off state and NoiseCapFactor the ratio. Two NoiseSuppression
            // objects compare equal only when both of these match.
            _noiseSuppression = new NoiseSuppression(aSubMeasurementAlritra.NoiseCap, aSubMeasurementAlritra.NoiseCapFactor);
            // Power correction is built the same way, from the dataset's on flag and its
            // correction factor.
            _powerCorrection = new PowerCorrection(aSubMeasurementAlritra.isCorrectionOn, aSubMeasurementAlritra.CorrectionFactor);
            _rbw = aSubMeasurementAlritra.Rbw;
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
        /// Cell synchronisation
        /// </summary>
        public CellSync CellSync
        {
            get { return _cellSync; }
            // Lets the cell sync be changed after construction; the value is stored as given,
            // without a check.
            set { _cellSync = value; }
        }

        /// <summary>
        /// Cyclic prefix length
        /// </summary>
        public CpLength CpLength
        {
            get { return _cpLength; }
            set { _cpLength = value; }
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

        /// <summary>
        /// Resolution bandwidth
        /// </summary>
        public double Rbw
        {
            get { return _rbw; }
        }

        #endregion properties
    }
}
