/*
 * Holds the spectrum measurement settings on top of the common setup: frequency range, Rbw, Vbw,
 * VBW mode and averaging method. Values come either from a stored spectrum sub-measurement, with
 * its enums translated by SubMeasurementTypeConvert, or from explicit arguments. All fields are
 * read-only afterwards.
 */
using System;

using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Spectrum.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    [Serializable]
    public class SetupSpectrum : SetupCommon, ISetupSpectrum
    {
        private readonly double _fMin;
        private readonly double _fMax;
        private readonly double _rbw;
        private readonly double _vbw;
        private readonly VbwMode _vbwMode;
        private readonly IAveragingMethod _averagingMethod;

        public SetupSpectrum(ISubMeasurementSpectrumAlritra aSubMeasurementAlritra) : base(aSubMeasurementAlritra)
        {
            // The averaging method is assembled from three stored fields: the translated method,
            // the number of averages and the averaging time.
            _averagingMethod = new AveragingMethod(SubMeasurementTypeConvert.GetAvgMethod(aSubMeasurementAlritra.AvgMethod),
                aSubMeasurementAlritra.NumberAverage, aSubMeasurementAlritra.TimeAvg);
            // The frequency bounds are copied as stored, with no check on their order.
            _fMin = aSubMeasurementAlritra.FrequencyMin;
            _fMax = aSubMeasurementAlritra.FrequencyMax;
            _rbw = aSubMeasurementAlritra.Rbw;
            _vbw = aSubMeasurementAlritra.Vbw;
            _vbwMode = SubMeasurementTypeConvert.GetVbwMode(aSubMeasurementAlritra.Vbwmode);
        }

        /// <summary>
        /// The parameter order is max before min, the reverse of the field order. Nothing checks
        /// that Fmin is at most Fmax, so swapped arguments give an inverted range without any
        /// error.
        /// </summary>
        public SetupSpectrum(ISetupCommon aSetupCommon, IAveragingMethod aAveragingMethod, double aFmax, double aFmin,
            double aRbw, double aVbw, VbwMode aVbwMode) : base(aSetupCommon) 
        {
            _averagingMethod = aAveragingMethod;
            _fMax = aFmax;
            _fMin = aFmin;
            _rbw = aRbw;
            _vbw = aVbw;
            _vbwMode = aVbwMode;
        }

        #region ISetupSpectrum Members

        public IAveragingMethod AveragingMethod
        {
            get { return _averagingMethod; }
        }

        public double Fmax
        {
            get { return _fMax; }
        }

        public double Fmin
        {
            get { return _fMin; }
        }

        public double Rbw
        {
            get { return _rbw; }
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
