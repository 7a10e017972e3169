/*
 * Holds the level-recorder measurement settings on top of the common setup: Fcent, noise
 * suppression, Rbw, RMS averaging time, Vbw and VBW mode. It is built either from explicit values
 * or from a stored level-recorder sub-measurement. It cannot be changed afterwards.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class SetupLevelRecorder : SetupCommon, ISetupLevelRecorder
    {
        private readonly double _fCent;
        private readonly INoiseSuppression _noiseSuppression;
        private readonly double _rbw;
        private readonly double _rmsAvgTime;
        private readonly double _vbw;
        private readonly VbwMode _vbwMode;

        public SetupLevelRecorder(ISetupCommon aSetupCommon, double aFcent, INoiseSuppression aNoiseSuppression,
            double aRbw, double aRmSavgTime, double aVbw, VbwMode aVbwMode) : base(aSetupCommon)
        {
            _fCent = aFcent;
            _noiseSuppression = aNoiseSuppression;
            _rbw = aRbw;
            _rmsAvgTime = aRmSavgTime;
            _vbw = aVbw;
            _vbwMode = aVbwMode;
        }

        /// <summary>
        /// The stored record also serves as the common setup for the base constructor, so the
        /// common fields and the recorder fields come from the same sub-measurement.
        /// </summary>
        public SetupLevelRecorder(ISubMeasurementLevelRecorderAlritra aSubMeasurementAlritra) : base(aSubMeasurementAlritra)
        {
            _fCent = aSubMeasurementAlritra.FrequencyCenter;
            // The stored noise cap and its factor are combined into one NoiseSuppression object.
            _noiseSuppression = new NoiseSuppression(aSubMeasurementAlritra.NoiseCap, aSubMeasurementAlritra.NoiseCapFactor);
            _rbw = aSubMeasurementAlritra.Rbw;
            _rmsAvgTime = aSubMeasurementAlritra.RmSavgTime;
            _vbw = aSubMeasurementAlritra.Vbw;
            // The stored VBW mode is a separate enum type, so SubMeasurementTypeConvert translates
            // it into the application's VbwMode rather than it being assigned directly.
            _vbwMode = SubMeasurementTypeConvert.GetVbwMode(aSubMeasurementAlritra.Vbwmode);
        }

        #region ISetupLevelRecorder Members

        public double Fcent
        {
            get { return _fCent; }
        }

        public INoiseSuppression NoiseSuppression
        {
            get { return _noiseSuppression; }
        }

        public double Rbw
        {
            get { return _rbw; }
        }

        public double RmsAvgTime
        {
            get { return _rmsAvgTime; }
        }

        public double Vbw
        {
            get { return _vbw; }
        }

        public VbwMode VbwMode
        {
            get { return _vbwMode; }
        }

        #endregion
    }
}
