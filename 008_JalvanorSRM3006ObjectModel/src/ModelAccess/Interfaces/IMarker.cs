using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A marker of the shown dataset.
    /// </summary>
    public interface IMarker : IMarkerModel
    {
    }
}
