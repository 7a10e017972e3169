using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Post-processing of the levels of the shown dataset.
    /// </summary>
    public interface IPostprocessingDescriptor : IPostprocessingDescriptorModel
    {
    }
}
