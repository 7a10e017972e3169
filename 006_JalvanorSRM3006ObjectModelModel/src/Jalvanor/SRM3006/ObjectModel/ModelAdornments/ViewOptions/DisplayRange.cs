using System;
using Jalvanor.SRM3006.ObjectModel.ModelAdornments.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.ModelAdornments.ViewOptions
{
    /// <summary>
    /// A range of the graph: x from Xmin to Xmax, y from Ymin to Ymax.
    /// </summary>
    [Serializable]
    public class DisplayRange : IDisplayRange
    {
        private readonly double _xmin;
        private readonly double _xmax;
        private readonly float _ymin;
        private readonly float _ymax;

        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayRange(double aXmin, double aXmax, float aYmin, float aYmax)
        {
            _xmin = aXmin;
            _xmax = aXmax;
            _ymin = aYmin;
            _ymax = aYmax;
        }

        /// <summary>
        /// Lower end of x
        /// </summary>
        public double Xmin
        {
            get { return _xmin; }
        }

        /// <summary>
        /// Upper end of x
        /// </summary>
        public double Xmax
        {
            get { return _xmax; }
        }

        /// <summary>
        /// Lower end of y
        /// </summary>
        public float Ymin
        {
            get { return _ymin; }
        }

        /// <summary>
        /// Upper end of y
        /// </summary>
        public float Ymax
        {
            get { return _ymax; }
        }
    }
}
