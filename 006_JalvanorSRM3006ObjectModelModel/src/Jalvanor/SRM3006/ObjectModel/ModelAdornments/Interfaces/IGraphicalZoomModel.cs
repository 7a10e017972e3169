namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces
{
    /// <summary>
    /// Zoom of the graph: the shown range and the full range of the data.
    /// </summary>
    public interface IGraphicalZoomModel
    {
        /// <summary>
        /// The shown range
        /// </summary>
        IDisplayRange CurrentRange { get; set; }

        /// <summary>
        /// The full range of the data
        /// </summary>
        IDisplayRange FullRange { get; set; }
    }
}
