/*
 * Extends the generic trace collection for condensed safety evaluation traces with one extra
 * count, the number of spatial averages. The count starts at 0 and changes only through
 * TrySetNumberSpatialAverages. Clone and Equals first defer to the base collection and then copy
 * or compare this count, so the count takes part in both.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety_Condensd
{
    /// <summary>
    /// Condensed safety evaluation traces with the number of spatial averages.
    /// </summary>
    [Serializable]
    public class TraceCollectionSafety_ConAlritra : TraceCollectionAlritra<ITraceSafety_ConAlritra, ITraceSafety_ConValueAlritra>, ITraceCollectionSafety_ConAlritra
    {
        private long _numberSpatialAverages;

        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }

        /// <summary>
        /// A negative number is refused.
        /// </summary>
        public bool TrySetNumberSpatialAverages(long numberSpatialAverages)
        {
            // Zero is accepted. Only values below 0 fail, which leaves the stored count unchanged
            // and puts the reason in LastError.
            if (numberSpatialAverages < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _numberSpatialAverages = numberSpatialAverages;
            return true;
        }

        /// <summary>
        /// Hands the base a fresh instance of this derived type, so its count starts at 0.
        /// </summary>
        protected override TraceCollectionAlritra<ITraceSafety_ConAlritra, ITraceSafety_ConValueAlritra> CreateNew()
        {
            return new TraceCollectionSafety_ConAlritra();
        }

        public override object Clone()
        {
            // The field is private to this class, so the count is copied here after the base has
            // copied its own state.
            TraceCollectionSafety_ConAlritra clonedItem = (TraceCollectionSafety_ConAlritra)base.Clone();
            clonedItem._numberSpatialAverages = _numberSpatialAverages;
            return clonedItem;
        }

        public override bool Equals(object obj)
        {
            TraceCollectionSafety_ConAlritra other = obj as TraceCollectionSafety_ConAlritra;
            return other != null && base.Equals(obj) && other._numberSpatialAverages == _numberSpatialAverages;
        }

        public override int GetHashCode()
        {
            // Only the base hash is used, so collections that differ only in their count share a
            // hash code. Equals still tells them apart.
            return base.GetHashCode();
        }
    }
}
