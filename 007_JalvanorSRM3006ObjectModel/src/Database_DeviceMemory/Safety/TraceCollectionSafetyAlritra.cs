/*
 * Adds a count of spatial averages to the generic collection of safety traces. The count starts at
 * 0 and can only be set through TrySetNumberSpatialAverages. Clone carries it over and Equals
 * compares it, and CreateNew gives the base class an empty instance of this type.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Safety
{
    /// <summary>
    /// Safety evaluation traces with the number of spatial averages.
    /// </summary>
    [Serializable]
    public class TraceCollectionSafetyAlritra : TraceCollectionAlritra<ITraceSafetyAlritra, ITraceSafetyValueAlritra>, ITraceCollectionSafetyAlritra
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
            // Zero is accepted. For example, -1 returns false, puts the localized ID_InvalidValue
            // text in LastError and keeps the old count.
            if (numberSpatialAverages < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _numberSpatialAverages = numberSpatialAverages;
            return true;
        }

        protected override TraceCollectionAlritra<ITraceSafetyAlritra, ITraceSafetyValueAlritra> CreateNew()
        {
            return new TraceCollectionSafetyAlritra();
        }

        public override object Clone()
        {
            // The cast needs the base clone to be of this type; the count is copied here because
            // it is a private field of this class.
            TraceCollectionSafetyAlritra clonedItem = (TraceCollectionSafetyAlritra)base.Clone();
            clonedItem._numberSpatialAverages = _numberSpatialAverages;
            return clonedItem;
        }

        public override bool Equals(object obj)
        {
            TraceCollectionSafetyAlritra other = obj as TraceCollectionSafetyAlritra;
            // A null or another type gives false; the base comparison runs before the count is
            // checked.
            return other != null && base.Equals(obj) && other._numberSpatialAverages == _numberSpatialAverages;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
