using System.Collections.Generic;
using Jalvanor.SRM3006.ObjectModel.ModelAccess.Interfaces;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAccess.ViewOptions
{
    /// <summary>
    /// Zoom of the graph of the shown dataset. Each zoom in remembers the range shown before, so
    /// that zoom out goes back step by step; reset shows the full range again.
    /// </summary>
    public class GraphicalZoom : IGraphicalZoom
    {
        private readonly IGraphicalZoomModel _graphicalZoomModel;
        private readonly Stack<IDisplayRange> _rangesBefore = new Stack<IDisplayRange>();

        /// <summary>
        /// Raised with "Zoom" when the shown range changed
        /// </summary>
        public event ModelChangeHandler Changed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aGraphicalZoomModel">zoom model of the dataset</param>
        public GraphicalZoom(IGraphicalZoomModel aGraphicalZoomModel)
        {
            _graphicalZoomModel = aGraphicalZoomModel;
        }

        /// <summary>
        /// The shown range
        /// </summary>
        public IDisplayRange CurrentRange
        {
            get { return _graphicalZoomModel.CurrentRange; }
        }

        /// <summary>
        /// The full range of the data
        /// </summary>
        public IDisplayRange FullRange
        {
            get { return _graphicalZoomModel.FullRange; }
        }

        /// <summary>
        /// The shown range is not the full range
        /// </summary>
        public bool IsZoomed
        {
            get
            {
                IDisplayRange current = _graphicalZoomModel.CurrentRange;
                IDisplayRange full = _graphicalZoomModel.FullRange;
                return current.Xmin != full.Xmin || current.Xmax != full.Xmax || current.Ymin != full.Ymin || current.Ymax != full.Ymax;
            }
        }

        /// <summary>
        /// Shows a range
        /// </summary>
        public void ZoomIn(IDisplayRange aDisplayRange)
        {
            _rangesBefore.Push(_graphicalZoomModel.CurrentRange);
            SetCurrentRange(aDisplayRange);
        }

        /// <summary>
        /// Shows the range shown before the last zoom in, or the full range
        /// </summary>
        public void ZoomOut()
        {
            SetCurrentRange(_rangesBefore.Count > 0 ? _rangesBefore.Pop() : _graphicalZoomModel.FullRange);
        }

        /// <summary>
        /// Shows the full range
        /// </summary>
        public void Reset()
        {
            _rangesBefore.Clear();
            SetCurrentRange(_graphicalZoomModel.FullRange);
        }

        /// <summary>
        /// Sets the shown range and tells of the change
        /// </summary>
        private void SetCurrentRange(IDisplayRange aDisplayRange)
        {
            _graphicalZoomModel.CurrentRange = aDisplayRange;
            Changed?.Invoke("Zoom");
        }
    }
}
