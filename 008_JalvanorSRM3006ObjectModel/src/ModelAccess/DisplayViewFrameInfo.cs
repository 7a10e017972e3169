using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess
{
    /// <summary>
    /// The x axis and the unit of a shown dataset. A spectrum runs from Fmin to Fmax in steps of
    /// its delta frequency, a scope over its time span in steps of its time resolution; the other
    /// modes list their values by index (service, code, cell or recording step).
    /// </summary>
    public class DisplayViewFrameInfo : IDisplayViewFrameInfo
    {
        /// <summary>
        /// Threshold of the peak search: every value counts.
        /// </summary>
        private const float NoThreshold = -999.9F;

        private readonly MeasurementType _type;
        private readonly double _startX;
        private readonly double _stopX;
        private readonly double _deltaX;
        private readonly double _rbw;
        private readonly SRMUnit _selectedUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aSubMeasurement">the shown dataset</param>
        public DisplayViewFrameInfo(ISubMeasurement aSubMeasurement)
        {
            _type = aSubMeasurement.DatasetHeader.MeasurementType;
            _selectedUnit = aSubMeasurement.SetupCommon.MeasurementUnit;
            int numberOfValues = aSubMeasurement.TraceCollection.Count > 0 ? aSubMeasurement.TraceCollection[0].Count : 0;

            // By default the values are listed by index.
            _startX = 0;
            _deltaX = 1;
            _stopX = numberOfValues > 0 ? numberOfValues - 1 : 0;

            ISetupSpectrum setupSpectrum = aSubMeasurement.SetupCommon as ISetupSpectrum;
            ISetupScope setupScope = aSubMeasurement.SetupCommon as ISetupScope;
            if (setupSpectrum != null)
            {
                _startX = setupSpectrum.Fmin;
                _stopX = setupSpectrum.Fmax;
                ITraceCollectionParamsSpectrum traceCollectionParams = aSubMeasurement.TraceCollection.TraceCollectionParams as ITraceCollectionParamsSpectrum;
                if (traceCollectionParams != null && traceCollectionParams.DeltaFrequency > 0)
                {
                    _deltaX = traceCollectionParams.DeltaFrequency;
                }
                else if (numberOfValues > 1)
                {
                    _deltaX = (_stopX - _startX) / (numberOfValues - 1);
                }

                _rbw = setupSpectrum.Rbw;
            }
            else if (setupScope != null)
            {
                _deltaX = setupScope.TriggerData.TimeResolution;
                _stopX = setupScope.TriggerData.TimeSpan;
                _rbw = setupScope.Rbw;
            }
            else if (aSubMeasurement.SetupCommon is ISetupLevelRecorder)
            {
                _rbw = ((ISetupLevelRecorder)aSubMeasurement.SetupCommon).Rbw;
            }
            else if (aSubMeasurement.SetupCommon is ISetupSafety)
            {
                _rbw = ((ISetupSafety)aSubMeasurement.SetupCommon).Rbw;
            }
            else if (aSubMeasurement.SetupCommon is ISetupLte)
            {
                _rbw = ((ISetupLte)aSubMeasurement.SetupCommon).Rbw;
            }
        }

        /// <summary>
        /// Measurement type
        /// </summary>
        public MeasurementType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// First x value
        /// </summary>
        public double StartX
        {
            get { return _startX; }
        }

        /// <summary>
        /// Last x value
        /// </summary>
        public double StopX
        {
            get { return _stopX; }
        }

        /// <summary>
        /// Step between two x values
        /// </summary>
        public double DeltaX
        {
            get { return _deltaX; }
        }

        /// <summary>
        /// Resolution bandwidth (0 for modes without one)
        /// </summary>
        public double Rbw
        {
            get { return _rbw; }
        }

        /// <summary>
        /// Unit of the values
        /// </summary>
        public SRMUnit SelectedUnit
        {
            get { return _selectedUnit; }
        }

        /// <summary>
        /// Level below which the peak search finds no peak: none, every value counts
        /// </summary>
        public float Threshold
        {
            get { return NoThreshold; }
        }
    }
}
