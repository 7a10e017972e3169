using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    /// <summary>
    /// An additional result of a dataset, on or off, and the trace it is taken from.
    /// </summary>
    [Serializable]
    public class AdditionalResultSetModel : IAdditionalResultSetModel
    {
        private readonly AdditionalResult _additionalResult;
        private readonly bool _isOn;
        private TraceTypes _traceType;

        /// <summary>
        /// Constructor; the result is taken from the Act trace until another is set.
        /// </summary>
        /// <param name="aAdditionalResult">kind of the additional result</param>
        /// <param name="aIsOn">the additional result is shown</param>
        public AdditionalResultSetModel(AdditionalResult aAdditionalResult, bool aIsOn)
        {
            _additionalResult = aAdditionalResult;
            _isOn = aIsOn;
            _traceType = TraceTypes.Act;
        }

        /// <summary>
        /// Kind of the additional result
        /// </summary>
        public AdditionalResult AdditionalResult
        {
            get { return _additionalResult; }
        }

        /// <summary>
        /// The additional result is shown
        /// </summary>
        public bool IsOn
        {
            get { return _isOn; }
        }

        /// <summary>
        /// Trace the result is taken from
        /// </summary>
        public TraceTypes TraceType
        {
            get { return _traceType; }
            set { _traceType = value; }
        }

        /// <summary>
        /// The distribution is shown (on and of kind Distribution)
        /// </summary>
        public bool DistributionOn
        {
            get { return _isOn && _additionalResult == AdditionalResult.Distribution; }
        }

        /// <summary>
        /// The UMTS ratio is shown (on and of kind UmtsRatio)
        /// </summary>
        public bool UmtsRatio
        {
            get { return _isOn && _additionalResult == AdditionalResult.UmtsRatio; }
        }
    }
}
