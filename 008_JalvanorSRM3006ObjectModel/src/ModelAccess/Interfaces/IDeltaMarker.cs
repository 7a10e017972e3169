using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Difference of the markers A and B of the shown dataset.
    /// </summary>
    public interface IDeltaMarker : IDeltaMarkerModel
    {
    }
}
