using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    /// <summary>
    /// Integration of a trace over a frequency range.
    /// </summary>
    [Serializable]
    public class IntegrationModel : IIntegrationModel
    {
        private bool _isOn;
        private TraceTypes _traceType;
        private double _fintMin;
        private double _fintMax;

        /// <summary>
        /// Constructor
        /// </summary>
        public IntegrationModel(bool aIsOn, TraceTypes aTraceType, double aFintMin, double aFintMax)
        {
            SetValues(aIsOn, aTraceType, aFintMin, aFintMax);
        }

        /// <summary>
        /// The integration is shown
        /// </summary>
        public bool IsOn
        {
            get { return _isOn; }
        }

        /// <summary>
        /// Trace integrated
        /// </summary>
        public TraceTypes TraceType
        {
            get { return _traceType; }
        }

        /// <summary>
        /// Lower end of the range
        /// </summary>
        public double FintMin
        {
            get { return _fintMin; }
        }

        /// <summary>
        /// Upper end of the range
        /// </summary>
        public double FintMax
        {
            get { return _fintMax; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(bool aIsOn, TraceTypes aTraceType, double aFintMin, double aFintMax)
        {
            _isOn = aIsOn;
            _traceType = aTraceType;
            _fintMin = aFintMin;
            _fintMax = aFintMax;
        }
    }
}
