/*
 * Holds level recorder traces through the generic trace collection base and adds one setting of
 * its own, the number of spatial averages, which Clone copies and Equals compares. The setting is
 * written only through the Try and throwing setter pair, and both use the same range check.
 */
using System;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer.Intefaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.LevelRecorder
{
    /// <summary>
    /// Level recorder traces with the number of spatial averages.
    /// </summary>
    [Serializable]
    public class TraceCollectionLevelRecorderAlritra : TraceCollectionAlritra<ITraceLevelRecorderAlritra, ITraceLevelRecorderValueAlritra>, ITraceCollectionLevelRecorderAlritra
    {
        /// <summary>
        /// Starts at 0 and stays at 0 or more, because the setters refuse negative values.
        /// </summary>
        private long _numberSpatialAverages;

        public long NumberSpatialAverages
        {
            get { return _numberSpatialAverages; }
        }

        public void SetNumberSpatialAverages(long numberSpatialAverages)
        {
            // Delegates to the Try variant so both setters share one check; on refusal, the
            // localized message left in LastError becomes the exception text.
            if (!TrySetNumberSpatialAverages(numberSpatialAverages))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// A negative number is refused.
        /// </summary>
        public bool TrySetNumberSpatialAverages(long numberSpatialAverages)
        {
            // 0 passes, so a collection can hold no spatial averaging; -1 fails and leaves the old
            // value unchanged.
            if (numberSpatialAverages < 0)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            _numberSpatialAverages = numberSpatialAverages;
            return true;
        }

        protected override TraceCollectionAlritra<ITraceLevelRecorderAlritra, ITraceLevelRecorderValueAlritra> CreateNew()
        {
            return new TraceCollectionLevelRecorderAlritra();
        }

        public override object Clone()
        {
            TraceCollectionLevelRecorderAlritra clonedItem = (TraceCollectionLevelRecorderAlritra)base.Clone();
            // The base copy does not hold this field, so it is copied here after the cast.
            clonedItem._numberSpatialAverages = _numberSpatialAverages;
            return clonedItem;
        }

        public override bool Equals(object obj)
        {
            TraceCollectionLevelRecorderAlritra other = obj as TraceCollectionLevelRecorderAlritra;
            return other != null && base.Equals(obj) && other._numberSpatialAverages == _numberSpatialAverages;
        }

        public override int GetHashCode()
        {
            // Uses only the base hash; collections that are equal here also pass base.Equals, so
            // they still get equal hashes even though the extra field is left out.
            return base.GetHashCode();
        }
    }
}
