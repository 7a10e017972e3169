using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Noise suppression of a measurement: on or off, and its ratio.
    /// </summary>
    [Serializable]
    public class NoiseSuppression : INoiseSuppression
    {
        private readonly bool _noiseSuppressionOn;
        private readonly int _noiseSuppressionRatio;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aNoiseSuppressionOn">noise suppression on</param>
        /// <param name="aNoiseSuppressionRatio">noise suppression ratio</param>
        public NoiseSuppression(bool aNoiseSuppressionOn, int aNoiseSuppressionRatio)
        {
            _noiseSuppressionOn = aNoiseSuppressionOn;
            _noiseSuppressionRatio = aNoiseSuppressionRatio;
        }

        /// <summary>
        /// Noise suppression on
        /// </summary>
        public bool NoiseSuppressionOn
        {
            get { return _noiseSuppressionOn; }
        }

        /// <summary>
        /// Noise suppression ratio
        /// </summary>
        public int NoiseSuppressionRatio
        {
            get { return _noiseSuppressionRatio; }
        }

        /// <summary>
        /// Two noise suppressions are equal when state and ratio are equal.
        /// </summary>
        public bool Equals(INoiseSuppression other)
        {
            return other != null && other.NoiseSuppressionOn == _noiseSuppressionOn &&
                   other.NoiseSuppressionRatio == _noiseSuppressionRatio;
        }
    }
}
