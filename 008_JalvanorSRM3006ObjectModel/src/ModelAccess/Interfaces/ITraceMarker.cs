using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// A marker on a trace of the shown dataset.
    /// </summary>
    public interface ITraceMarker : IMarker, ITraceMarkerModel
    {
    }
}
