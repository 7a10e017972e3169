/*
 * Wraps one postprocessing descriptor for the evaluation views: each getter forwards straight to
 * it, and SetValues writes the extrapolation on/off flag and factor back in one call. The
 * descriptor reference is the only state. The attribute on each property pairs it with a
 * display-name ID.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Descriptors;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.Database.Services;
using SRMUserControls;

using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;
using Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.EvaluationAccess
{
    /// <summary>
    /// accessing the postprocessing data
    /// </summary>
    public class PostProcessingData : GlobalizedObject, IPostProcessingData
    {
        #region private members

        /// <summary>
        /// Holds the caller's instance itself, not a copy, so SetValues changes the same descriptor
        /// the caller passed in.
        /// </summary>
        IPostprocessingDescriptor _postprocessingDescriptor;

        #endregion

        /// <summary>
        /// init the class
        /// </summary>
        /// <param name="aPostprocessingDescriptor"></param>
        public PostProcessingData(IPostprocessingDescriptor aPostprocessingDescriptor)
        {
            // A null argument is stored as is; the descriptor getters and SetValues then throw
            // when called.
            _postprocessingDescriptor = aPostprocessingDescriptor;
        }

        #region public members

        /// <summary>
        /// the panel title;
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PostProcessingTitleText")]
        public string ExpandablePanelTitle
        {
            get
            {
                // Returns an empty string on every call; the title ID is carried only by the
                // attribute.
                return "";
            }
        }

        /// <summary>
        /// the postprocessing descriptor
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PostProcessingExtrapolation")]
        public IPostprocessingDescriptor PostprocessingDescriptor
        {
            get
            {
                // Hands out the wrapped instance itself, the same one SetValues writes to.
                return _postprocessingDescriptor;
            }
        }

        /// <summary>
        /// is the extrapolation on
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PostProcessingExptrapolationOnOff")]
        public bool IsOnExptrapolation
        {
            get
            {
                return _postprocessingDescriptor.IsOnExptrapolation;
            }
        }

        /// <summary>
        /// the extrapolation factor
        /// </summary>
        [GlobalizedPropertyAttribute(DisplayName = "ID_PostProcessingExptrapolationFactor")]
        public float ExtrapolationFactor
        {
            get
            {
                return _postprocessingDescriptor.ExtrapolationFactor;
            }
        }

        /// <summary>
        /// sets the postprocessing data
        /// </summary>
        /// <param name="aIsOn"></param>
        /// <param name="aFactor"></param>
        public void SetValues(bool aIsOn, float aFactor)
        {
            // PeakTableData copies its extrapolation factor once, in its constructor, so an
            // instance built earlier does not pick up later changes to the postprocessing
            // descriptor.
            _postprocessingDescriptor.SetValues(aIsOn, aFactor);
        }

        #endregion
    }
}
