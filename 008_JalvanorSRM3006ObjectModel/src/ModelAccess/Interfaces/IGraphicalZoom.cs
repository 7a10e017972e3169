using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces
{
    /// <summary>
    /// Zoom of the graph of the shown dataset.
    /// </summary>
    public interface IGraphicalZoom
    {
        /// <summary>
        /// The shown range
        /// </summary>
        IDisplayRange CurrentRange { get; }

        /// <summary>
        /// The full range of the data
        /// </summary>
        IDisplayRange FullRange { get; }

        /// <summary>
        /// The shown range is not the full range
        /// </summary>
        bool IsZoomed { get; }

        /// <summary>
        /// Shows a range
        /// </summary>
        void ZoomIn(IDisplayRange aDisplayRange);

        /// <summary>
        /// Shows the range shown before the last zoom in
        /// </summary>
        void ZoomOut();

        /// <summary>
        /// Shows the full range
        /// </summary>
        void Reset();
    }
}
