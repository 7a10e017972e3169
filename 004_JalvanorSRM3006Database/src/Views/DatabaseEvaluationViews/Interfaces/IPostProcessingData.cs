/*
 * Supplies a panel title, an extrapolation factor and its on flag, and the post-processing
 * descriptor.
 */
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;

namespace Jalvanor.SRM3006.Database.Views.DatabaseEvaluationViews.Interfaces
{
    public interface IPostProcessingData
    {
        string ExpandablePanelTitle { get; }

        float ExtrapolationFactor { get; }

        bool IsOnExptrapolation { get; }

        IPostprocessingDescriptor PostprocessingDescriptor { get; }
    }
}
