/*
 * Holds the reference level and range of a y axis; its checked setter stores both values or
 * neither.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer
{
    /// <summary>
    /// Y axis part of a setup; a range that is not greater than 0 (or NaN) is refused.
    /// </summary>
    [Serializable]
    public class YDataAlritra : ItemTryParseBase, IYDataAlritra, ICloneable, IEquatable<IYDataAlritra>
    {
        private float _yRef;
        /// <summary>
        /// Starts at 100, so a new object already meets the rule that the range is greater than 0.
        /// </summary>
        private float _yRange = 100f;

        public float YRef
        {
            get { return _yRef; }
        }

        public float YRange
        {
            get { return _yRange; }
        }

        public void SetYData(float yRef, float yRange)
        {
            if (!TrySetYData(yRef, yRange))
            {
                throw new ArgumentException(LastError);
            }
        }

        public bool TrySetYData(float yRef, float yRange)
        {
            // Written as !(yRange > 0f) so that a NaN range is refused too, since any comparison
            // with NaN is false. For example, (-10, 0) and (-10, NaN) are refused, while (-10, 80)
            // is stored.
            if (!(yRange > 0f) || float.IsNaN(yRef))
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _yRef = yRef;
            _yRange = yRange;
            return true;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public bool Equals(IYDataAlritra other)
        {
            if (other == null)
            {
                return false;
            }
            return other.YRef.Equals(_yRef) && other.YRange.Equals(_yRange);
        }
    }
}
