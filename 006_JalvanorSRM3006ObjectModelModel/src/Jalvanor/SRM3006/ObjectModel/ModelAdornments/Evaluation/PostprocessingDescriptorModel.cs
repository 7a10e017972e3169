using System;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Evaluation
{
    /// <summary>
    /// Post-processing of the levels: extrapolation by a factor.
    /// </summary>
    [Serializable]
    public class PostprocessingDescriptorModel : IPostprocessingDescriptorModel
    {
        private bool _isOnExptrapolation;
        private float _extrapolationFactor;

        /// <summary>
        /// Constructor
        /// </summary>
        public PostprocessingDescriptorModel(bool aIsOnExptrapolation, float aExtrapolationFactor)
        {
            SetValues(aIsOnExptrapolation, aExtrapolationFactor);
        }

        /// <summary>
        /// The levels are extrapolated
        /// </summary>
        public bool IsOnExptrapolation
        {
            get { return _isOnExptrapolation; }
        }

        /// <summary>
        /// The extrapolation factor
        /// </summary>
        public float ExtrapolationFactor
        {
            get { return _extrapolationFactor; }
        }

        /// <summary>
        /// Factor applied to the levels: the extrapolation factor when extrapolation is on, else 1
        /// </summary>
        public float ExtrapolationFactorPostprocessing
        {
            get { return _isOnExptrapolation ? _extrapolationFactor : 1F; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(bool aIsOnExptrapolation, float aExtrapolationFactor)
        {
            _isOnExptrapolation = aIsOnExptrapolation;
            _extrapolationFactor = aExtrapolationFactor;
        }
    }
}
