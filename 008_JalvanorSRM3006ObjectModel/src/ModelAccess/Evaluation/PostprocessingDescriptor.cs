using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Evaluation
{
    /// <summary>
    /// Post-processing of the levels of the shown dataset; a change is told by Changed with
    /// "PostprocessingDescriptor".
    /// </summary>
    public class PostprocessingDescriptor : IPostprocessingDescriptor
    {
        private readonly IPostprocessingDescriptorModel _postprocessingDescriptorModel;

        /// <summary>
        /// Raised when a setting changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aPostprocessingDescriptorModel">post-processing model of the dataset</param>
        public PostprocessingDescriptor(IPostprocessingDescriptorModel aPostprocessingDescriptorModel)
        {
            _postprocessingDescriptorModel = aPostprocessingDescriptorModel;
        }

        /// <summary>
        /// The levels are extrapolated
        /// </summary>
        public bool IsOnExptrapolation
        {
            get { return _postprocessingDescriptorModel.IsOnExptrapolation; }
        }

        /// <summary>
        /// The extrapolation factor
        /// </summary>
        public float ExtrapolationFactor
        {
            get { return _postprocessingDescriptorModel.ExtrapolationFactor; }
        }

        /// <summary>
        /// Factor applied to the levels
        /// </summary>
        public float ExtrapolationFactorPostprocessing
        {
            get { return _postprocessingDescriptorModel.ExtrapolationFactorPostprocessing; }
        }

        /// <summary>
        /// Sets all values
        /// </summary>
        public void SetValues(bool aIsOnExptrapolation, float aExtrapolationFactor)
        {
            if (_postprocessingDescriptorModel.IsOnExptrapolation != aIsOnExptrapolation ||
                _postprocessingDescriptorModel.ExtrapolationFactor != aExtrapolationFactor)
            {
                _postprocessingDescriptorModel.SetValues(aIsOnExptrapolation, aExtrapolationFactor);
                Changed?.Invoke("PostprocessingDescriptor");
            }
        }
    }
}
