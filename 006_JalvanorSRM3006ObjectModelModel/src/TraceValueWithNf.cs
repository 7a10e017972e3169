using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// One value of a trace together with its noise flag.
    /// </summary>
    [Serializable]
    public class TraceValueWithNf : TraceValue, ITraceValueWithNf
    {
        #region fields

        /// <summary>
        /// The noise flag of the value
        /// </summary>
        protected readonly NoiseFlag _noiseFlag;

        #endregion fields

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aTraceValue">the value</param>
        /// <param name="aNoiseFlag">its noise flag</param>
        public TraceValueWithNf(float aTraceValue, NoiseFlag aNoiseFlag)
            : base(aTraceValue)
        {
            _noiseFlag = aNoiseFlag;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// The noise flag of the value
        /// </summary>
        public NoiseFlag NoiseFlag
        {
            get { return _noiseFlag; }
        }

        #endregion properties

        #region functions

        /// <summary>
        /// Two values are equal when their values and noise flags are equal.
        /// </summary>
        public override bool Equals(ITraceValueBase<float> other)
        {
            ITraceValueWithNf otherWithNf = other as ITraceValueWithNf;
            return base.Equals(other) && otherWithNf != null && otherWithNf.NoiseFlag == _noiseFlag;
        }

        #endregion functions
    }
}
