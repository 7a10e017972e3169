/*
 * Holds the N5G measurement settings on top of the common setup: averaging, centre frequency,
 * noise suppression, Scs and sensitivity. One constructor stores objects the caller has already
 * built. The other builds them from a device-memory sub-measurement record and converts its
 * enum-like fields through GetAvgMethod and GetSensitivity. No value can change after
 * construction.
 */
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.N5G.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class SetupN5G : SetupCommon, ISetupN5G
    {
        private readonly IAveragingMethod _averagingMethod;
        private readonly double _fCent;
        private readonly INoiseSuppression _noiseSuppression;
        private readonly double _scs;
        private readonly Sensitivity _sensitivity;

        /// <summary>
        /// Keeps references to the given objects rather than copies of them.
        /// </summary>
        public SetupN5G(ISetupCommon aSetupCommon, IAveragingMethod aAveragingMethod, double aFcent, INoiseSuppression aNoiseSuppression, double aScs, Sensitivity aSensitivity) : base(aSetupCommon)
        {
            _averagingMethod = aAveragingMethod;
            _fCent = aFcent;
            _noiseSuppression = aNoiseSuppression;
            _scs = aScs;
            _sensitivity = aSensitivity;
        }
        public SetupN5G(ISubMeasurementN5GAlritra aSubMeasurementAlritra) : base(aSubMeasurementAlritra)
        {
            // Builds the averaging object from three record values in this order: the method, the
            // average count and the averaging time.
            _averagingMethod = new AveragingMethod(aSubMeasurementAlritra.AvgMethod.GetAvgMethod(), 
                                                   aSubMeasurementAlritra.NumberAverage, 
                                                   aSubMeasurementAlritra.TimeAvg);
            _fCent = aSubMeasurementAlritra.FrequencyCenter;
            // Noise suppression is rebuilt from the record's NoiseCap and NoiseCapFactor pair.
            _noiseSuppression = new NoiseSuppression(aSubMeasurementAlritra.NoiseCap, aSubMeasurementAlritra.NoiseCapFactor);
            _scs = aSubMeasurementAlritra.Scs;
            _sensitivity = aSubMeasurementAlritra.Sensitivity.GetSensitivity();
        }

        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public IAveragingMethod AveragingMethod
        {
            get { return _averagingMethod; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
#pragma warning disable 109
        public new double Fcent
#pragma warning restore 109
        {
            get { return _fCent; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
#pragma warning disable 109
        public new INoiseSuppression NoiseSuppression
#pragma warning restore 109
        {
            get { return _noiseSuppression; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public double Scs
        {
            get { return _scs; }
        }
        [SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
        public Sensitivity Sensitivity
        {
            get { return _sensitivity; }
        }
    }
}
