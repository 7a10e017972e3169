using System;
using Jalvanor.SRM3006.ObjectModel.Model.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Model
{
    /// <summary>
    /// Level axis of a measurement as set on the device: reference level and range.
    /// </summary>
    [Serializable]
    public class YData : IYData
    {
        private readonly float _yRef;
        private readonly float _yRange;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aYRef">reference level</param>
        /// <param name="aYRange">range</param>
        public YData(float aYRef, float aYRange)
        {
            _yRef = aYRef;
            _yRange = aYRange;
        }

        /// <summary>
        /// Range
        /// </summary>
        public float YRange
        {
            get { return _yRange; }
        }

        /// <summary>
        /// Reference level
        /// </summary>
        public float YRef
        {
            get { return _yRef; }
        }

        /// <summary>
        /// Two level axes are equal when reference and range are equal.
        /// </summary>
        public bool Equals(IYData other)
        {
            return other != null && other.YRef == _yRef && other.YRange == _yRange;
        }
    }
}
