/*
 * Holds one measurement of the device memory index and the sub-measurements read for it, kept in a
 * list ordered by subindex with one entry per subindex. TryAddSubmeasurement checks the index and
 * subindex range, replaces or inserts the entry in order, sets its Parent and then signals a
 * change. The read flags and the voice comment stream are plain state that callers set; the stream
 * is left out of serialization.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.Common.Interfaces;
using Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory.DataContainer;
using Jalvanor.SRM3006.ObjectModel.Miscellaneous;

namespace Jalvanor.SRM3006.ObjectModel.Database_DeviceMemory
{
    /// <summary>
    /// A measurement of the device memory index (subindex 0). Its sub-measurements are added as
    /// their index information is read; the read state flags tell what has been read so far.
    /// </summary>
    [Serializable]
    public class MeasurementNewAlritra : MeasurementGeneral, IMeasurementNewAlritra
    {
        /// <summary>
        /// Ordered by subindex; the property returns this list itself, not a copy.
        /// </summary>
        private readonly List<ISubMeasurementAlritra> _subMeasurements = new List<ISubMeasurementAlritra>();
        private bool _isInfoSubMeasurementsRead;
        /// <summary>
        /// Starts true, unlike the other read flags, which start false.
        /// </summary>
        private bool _isMeasurementFrameOk = true;
        private bool _isVoiceCommentRead;
        /// <summary>
        /// Not serialized, so a deserialized measurement has no sound data until it is set again.
        /// </summary>
        [NonSerialized]
        private Stream _voiceCommentSoundData;

        public MeasurementNewAlritra(IndexInfoAlritra info, string deviceSerial, MeasurementTypeAlritra type)
            : base(info, deviceSerial, type)
        {
        }

        public IList<ISubMeasurementAlritra> SubMeasurementsAlritra
        {
            get { return _subMeasurements; }
        }

        public bool IsInfoSubMeasurementsRead
        {
            get { return _isInfoSubMeasurementsRead; }
            set { _isInfoSubMeasurementsRead = value; }
        }

        public bool IsMeasurementFrameOk
        {
            get { return _isMeasurementFrameOk; }
            set { _isMeasurementFrameOk = value; }
        }

        public bool IsVoiceCommentRead
        {
            get { return _isVoiceCommentRead; }
            set { _isVoiceCommentRead = value; }
        }

        public Stream VoiceCommentSoundData
        {
            get { return _voiceCommentSoundData; }
            set { _voiceCommentSoundData = value; }
        }

        public ISubMeasurementAlritra GetSubmeasurement(int subindex)
        {
            // Returns null when no sub-measurement has that subindex.
            return _subMeasurements.Find(sub => sub.Info.Subindex == subindex);
        }

        public void AddSubmeasurement(ISubMeasurementAlritra subMeasurement)
        {
            if (!TryAddSubmeasurement(subMeasurement))
            {
                throw new ArgumentException(LastError);
            }
        }

        /// <summary>
        /// Refuses null and sub-measurements of another index or with a subindex outside 0 to
        /// NumberSubindices. A sub-measurement read again for the same subindex replaces the old
        /// one; the list stays ordered by subindex.
        /// </summary>
        public virtual bool TryAddSubmeasurement(ISubMeasurementAlritra subMeasurement)
        {
            if (subMeasurement == null)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_NullItem");
                return false;
            }
            // Both ends are inclusive: with NumberSubindices 3, subindices 0 to 3 are accepted and
            // 4 is refused.
            if (subMeasurement.Info.Index != Info.Index || subMeasurement.Info.Subindex < 0 ||
                subMeasurement.Info.Subindex > NumberSubindices)
            {
                LastError = LanguagePicker.Instance.GetValueForID("ID_InvalidValue");
                return false;
            }
            // An entry with the same subindex is overwritten in place, so the list never holds two
            // entries for one subindex.
            int position = _subMeasurements.FindIndex(sub => sub.Info.Subindex == subMeasurement.Info.Subindex);
            if (position >= 0)
            {
                _subMeasurements[position] = subMeasurement;
            }
            else
            {
                // Otherwise the new entry goes before the first larger subindex. With 1 and 3
                // present, adding 2 finds position 1 and gives the list 1, 2, 3; adding 4 finds
                // none and appends.
                position = _subMeasurements.FindIndex(sub => sub.Info.Subindex > subMeasurement.Info.Subindex);
                if (position < 0)
                {
                    _subMeasurements.Add(subMeasurement);
                }
                else
                {
                    _subMeasurements.Insert(position, subMeasurement);
                }
            }
            // Parent is set and the change is raised only after the list is updated, so listeners
            // see the new entry.
            subMeasurement.Parent = this;
            NotifyItemChanged(this, null);
            return true;
        }
    }
}
