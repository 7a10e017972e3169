using System;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions
{
    /// <summary>
    /// Zoom of the graph: the shown range and the full range of the data.
    /// </summary>
    [Serializable]
    public class GraphicalZoomModel : IGraphicalZoomModel
    {
        private IDisplayRange _currentRange;
        private IDisplayRange _fullRange;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aFullRange">full range of the data, shown first</param>
        public GraphicalZoomModel(IDisplayRange aFullRange)
        {
            _fullRange = aFullRange;
            _currentRange = aFullRange;
        }

        /// <summary>
        /// The shown range
        /// </summary>
        public IDisplayRange CurrentRange
        {
            get { return _currentRange; }
            set { _currentRange = value; }
        }

        /// <summary>
        /// The full range of the data
        /// </summary>
        public IDisplayRange FullRange
        {
            get { return _fullRange; }
            set { _fullRange = value; }
        }
    }
}
